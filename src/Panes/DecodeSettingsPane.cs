/*
 * Defines a two-value view mode and a code type enum whose four members carry explicit values 0 to
 * 3.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    using Cognex.GalnoRia.DataMan.DataObjects;
    using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
    using System.Windows.Forms;

    public enum ViewState { Standard, Advanced };
    public enum CodeType { DataMatrx = 0, QRCode = 1, Code128 = 2, UPCCode = 3 };
}
