// Stand-in for .NET Reflector, the program that loads this add-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
namespace Reflector
{
    public interface IPackage { void Load(IServiceProvider serviceProvider); void Unload(); }
    public interface IWindowManager { WindowCollection Windows { get; } }
    public interface ICommandBarManager { Dictionary<string, CommandBar> CommandBars { get; } }
    public interface ICommandBarSeparator { }
    public interface ICommandBarButton { }

    public class WindowCollection : Dictionary<string, Form>
    {
        public void Add(string identifier, Control content, string caption)
        {
            content.Dock = DockStyle.Fill;
            Add(identifier, new Form { Text = caption, Controls = { content } });
        }
    }

    public class CommandBar : MenuItem, ICommandBarSeparator, ICommandBarButton
    {
        public CommandBar Items => this;

        public ICommandBarSeparator AddSeparator() => (CommandBar)AddButton("-", null);

        public ICommandBarButton AddButton(string text, EventHandler click)
        {
            var item = new CommandBar { Text = text };
            item.Click += click;
            MenuItems.Add(item);
            return item;
        }

        public void Remove(object item) => MenuItems.Remove((MenuItem)item);
    }

    //the host: lists the assemblies' types and loads their add-ins
    public class Host : ListBox, IServiceProvider, IWindowManager, ICommandBarManager, CodeModel.IAssemblyBrowser
    {
        public WindowCollection Windows { get; } = new WindowCollection();
        public Dictionary<string, CommandBar> CommandBars { get; } = new Dictionary<string, CommandBar> { { "Tools", new CommandBar { Text = "Tools" } } };

        public Host(string[] paths)
        {
            foreach (Type type in paths.SelectMany(path => Assembly.LoadFrom(path).GetExportedTypes()))
            {
                Items.Add(type);
                if (typeof(IPackage).IsAssignableFrom(type))
                {
                    IPackage package = (IPackage)Activator.CreateInstance(type);
                    package.Load(this);
                    Disposed += delegate { package.Unload(); };
                }
            }
        }

        /// <summary>
        /// Hands back the host for any requested type, whereas an IServiceProvider is expected to
        /// return null for a service it does not provide.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType) => this;

        static void Main(string[] args)
        {
            var host = new Host(args) { Dock = DockStyle.Fill };
            Application.Run(new Form { Text = "Reflector", Menu = new MainMenu { MenuItems = { host.CommandBars["Tools"] } }, Controls = { host } });
        }
    }

    namespace CodeModel
    {
        public interface IAssemblyBrowser { object SelectedItem { get; } event EventHandler SelectedIndexChanged; }
    }
}
