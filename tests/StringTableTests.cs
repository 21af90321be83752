/*
 * Checks the UI string tables. The C# files under the nearest src directory are scanned for
 * literal keys passed to UIResources.GetString or resource.GetString. Each key must resolve in
 * both Strings_en and Strings_de with the same set of {n} placeholders. UIResources.ResourceBase
 * is static and shared by the whole process, so both tests restore Strings_en in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Xunit;

public class StringTableTests
{
    static string[] Placeholders(string text)
    {
        // Repeats and order are dropped: "{1} of {0}, {0}" gives ["{0}", "{1}"], so translations
        // may reorder or repeat placeholders.
        return Regex.Matches(text, @"\{\d+\}").Cast<Match>().Select(m => m.Value).Distinct().OrderBy(p => p).ToArray();
    }

    [Fact]
    public void EveryKeyTheSourceUsesHasEnglishAndGermanText()
    {
        DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        // Walks up from the test output directory until a directory with a src folder is found.
        while (!Directory.Exists(Path.Combine(root.FullName, "src")))
        {
            root = root.Parent;
        }
        string[] keys = Directory.GetFiles(Path.Combine(root.FullName, "src"), "*.cs", SearchOption.AllDirectories)
            .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"\b(?:UIResources|resource)\.GetString\s*\(\s*""([^""]*)""").Cast<Match>())
            .Select(m => m.Groups[1].Value).Distinct().ToArray();
        // Guards against the pattern silently matching nothing, which would let the loop pass with
        // no keys.
        Assert.True(keys.Length > 400);
        try
        {
            foreach (string key in keys)
            {
                UIResources.ResourceBase = "Strings_en";
                string en = UIResources.GetString(key);
                UIResources.ResourceBase = "Strings_de";
                string de = UIResources.GetString(key);
                Assert.True(en != null, "no English text for " + key);
                Assert.True(de != null, "no German text for " + key);
                Assert.Equal(Placeholders(en), Placeholders(de));
            }
        }
        finally
        {
            UIResources.ResourceBase = "Strings_en";
        }
    }

    [Fact]
    public void UnknownKeyGivesNullAndGermanReplacesEnglish()
    {
        Assert.Null(UIResources.GetString("NoSuchKey"));
        string en = UIResources.GetString("MenuButtonItemFile");
        try
        {
            UIResources.ResourceBase = "Strings_de";
            Assert.True(UIResources.Exists("Strings_de"));
            Assert.NotEqual(en, UIResources.GetString("MenuButtonItemFile"));
        }
        finally
        {
            UIResources.ResourceBase = "Strings_en";
        }
    }
}
