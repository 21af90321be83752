// Stands in for PinkieControls.ButtonXP, a button drawn in XP style: here a plain Windows Forms
// button with the members the tool sets.
using System.Windows.Forms;

namespace PinkieControls
{
    public class ButtonXP : Button
    {
        public enum Schemes { Blue }

        public Schemes Scheme { get; set; }

        public bool DefaultScheme { get; set; }

        public string Hint { get; set; }
    }
}
