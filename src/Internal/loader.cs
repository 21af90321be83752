/*
 * Resolves assemblies the runtime cannot find on its own. init hooks AppDomain.AssemblyResolve,
 * and the handler maps the requested name to a ".cld" file in the current directory or its "bin"
 * subfolder. The single static instance then decrypts that file with Rijndael and loads the result
 * from memory. Repeat requests for the same full name reuse the cached assembly. Main calls init
 * before MainWrapper, so the hook is in place before the rest of the program runs.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Cognex.GalnoRia.DataMan.UI.Internal
{
    class loader
    {
        static internal void init()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler (CurrentDomain_AssemblyResolve);

        }

        static internal void uninit()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler (CurrentDomain_AssemblyResolve);
        }

        static System.Reflection.Assembly CurrentDomain_AssemblyResolve (object sender, ResolveEventArgs args)
        {
            Match m = Regex.Match (args.Name, "^([^,]+),");
            string filename = "";

            if (m.Success)
            {
                filename = m.Groups[1].Value;
                filename += ".cld";
            }
            else
            {
                return null;
            }

	        if (!File.Exists (filename))
	        {
                // Both paths are relative, so they resolve against the process's current directory
                // rather than the executable's folder.
                if (!File.Exists ("bin/"+filename))
                {
                    return null;
                }
                filename = "bin/"+filename;
            } 

            return only_.loadAssembly (args.Name, filename);
        }


        System.Collections.Hashtable assmCache_ = new System.Collections.Hashtable();

        byte[] key_;
        byte[] iv_;

        loader ()
        {
            key_ = System.Convert.FromBase64String ("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA=");
            iv_ = System.Convert.FromBase64String ("AAAAAAAAAAAAAAAAAAAAAA==");
        }

        System.Reflection.Assembly loadAssembly (string fullName, string filename)
        {
            if (assmCache_.ContainsKey (fullName))
            {
                return assmCache_[fullName] as System.Reflection.Assembly;
            }

            using (FileStream fin = File.OpenRead (filename))
            {
                byte[] buf = new byte[fin.Length];
				fin.Read(buf, 0, buf.Length);
                fin.Close();

                RijndaelManaged rm = new RijndaelManaged();
		        ICryptoTransform decryptor = rm.CreateDecryptor (key_, iv_);

                MemoryStream msin = new MemoryStream (buf);
                CryptoStream cs = new CryptoStream(msin, decryptor, CryptoStreamMode.Read);
                
			    byte[] data = new byte[1024];
			    bool done = false;
			    MemoryStream msOut = new MemoryStream();

                int len;
			    while (!done)
			    {
                    // Decrypted bytes are copied in 1024-byte blocks, and the loop ends after the
                    // first read that returns fewer bytes than the block size.
                    len = cs.Read (data, 0, data.Length);
                    if (len < data.Length)
                    {
					    done = true;
				    }
				    msOut.Write(data, 0, len);
                        }                         

            	byte[] asmdata = msOut.GetBuffer();


                System.Reflection.Assembly assm = System.Reflection.Assembly.Load (asmdata);

                assmCache_[fullName] = assm;

                return assm;
            }
        }

        static loader only_ = new loader();
    }
}
