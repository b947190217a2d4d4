// Stand-in for DevExpress (not served by any registry here): the plain XtraEditors controls, as
// their Windows Forms equivalents.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitterControl : Splitter { }

    public class LabelControl : Label
    {
        public LabelControl() { this.AutoSize = true; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { this.TextImageRelation = TextImageRelation.ImageBeforeText; }
    }
}
