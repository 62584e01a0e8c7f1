using System;
using Reflector;
using Reflector.CodeModel;
using System.Windows.Forms;
namespace AutoDiagramer
{
    ///<summary>
    ///Represents a Reflector Addon
    ///</summary>
    public class AutoDiagrammerPackage : IPackage
    {
        ///<summary>
        ///This private variable will hold an instance of Reflector's window manager
        ///</summary>
        private IWindowManager _windowManager;

        ///<summary>
        ///This private variable will hold an instance of Reflector's command bar manager
        ///</summary>
        private ICommandBarManager _commandBarManager;

        ///<summary>
        ///This private variable will hold an instance of the separator for the extention button
        ///</summary>
        private ICommandBarSeparator _separator;

        ///<summary>
        ///This private variable will hold an instance of the extention button
        ///</summary>
        private ICommandBarButton _toolsButton;

        ///<summary>
        ///Call in order to load the addon
        ///</summary>
        ///<param name="serviceProvider">Provides mechanism for addon to use Reflector's internal structure</param>
        public void Load(IServiceProvider serviceProvider)
        {
            //Creates a new Auto Diagrammer window
            AutoDiagrammerWindow awindow = new AutoDiagrammerWindow(serviceProvider);

            //get window manager form reflector
            _windowManager = (IWindowManager)serviceProvider.GetService(typeof(IWindowManager));

            //adds window to Reflector
            _windowManager.Windows.Add("AutoDiagrammer", awindow, "Auto Diagrammer");

            //get a commandbar manager from Reflector
            _commandBarManager = (ICommandBarManager)serviceProvider.GetService(typeof(ICommandBarManager));

            //adds a separator to ths tools menu
            _separator = _commandBarManager.CommandBars["Tools"].Items.AddSeparator();

            //adds a button to the tools menu
            _toolsButton = _commandBarManager.CommandBars["Tools"].Items.AddButton("Auto Diagrammer", new EventHandler(Tools_Click));

        }

        ///<summary>
        ///Unloads the addon. Called when the addon is not being used anymore
        ///</summary>
        public void Unload()
        {
            //removes the auto diagram window
            _windowManager.Windows.Remove("AutoDiagrammer");
            
            //removes the ext. button from the tools menu
            _commandBarManager.CommandBars["Tools"].Items.Remove(_toolsButton);

            //removes the separator from the tools menu
            _commandBarManager.CommandBars["Tools"].Items.Remove(_separator);
        }

        ///<summary>
        ///This is an event handler for the tools button
        ///</summary>
        private void Tools_Click(object sender, EventArgs e)
        {
            //sets the window to visable
            _windowManager.Windows["AutoDiagrammer"].Visible = true;
        }
    }
}
