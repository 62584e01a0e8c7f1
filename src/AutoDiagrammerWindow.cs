using System;
using System.Drawing;
using System.Windows.Forms;
using Reflector.CodeModel;
namespace AutoDiagramer
{
    ///<summary>
    ///Draws the type selected in Reflector over its base types
    ///</summary>
    public class AutoDiagrammerWindow : UserControl
    {
        ///<summary>
        ///Follows Reflector's assembly browser
        ///</summary>
        public AutoDiagrammerWindow(IServiceProvider serviceProvider)
        {
            var browser = (IAssemblyBrowser)serviceProvider.GetService(typeof(IAssemblyBrowser));

            //a box for the selected type, then one under it for each base type
            browser.SelectedIndexChanged += delegate
            {
                Controls.Clear();
                for (Type type = browser.SelectedItem as Type; type != null; type = type.BaseType)
                    Controls.Add(new Label { Text = type.Name, BorderStyle = BorderStyle.FixedSingle, AutoSize = true, Left = 10, Top = 10 + 40 * Controls.Count });
                Invalidate();
            };

            //a line joins the boxes
            Paint += (sender, e) => e.Graphics.DrawLine(Pens.Black, 20, 10, 20, Math.Max(10, 40 * Controls.Count - 30));
        }
    }
}
