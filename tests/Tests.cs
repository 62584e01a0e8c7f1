/*
 * Loads the add-in into the stub host and checks, in sequence, that it adds a hidden window and
 * two Tools items, shows the window on click, draws a box per type in a base chain, clears it on
 * deselection and removes everything on dispose.
 */
using System;
using Reflector;

//checks the add-in as make run opens it
class Tests
{
    static int passed, failed;

    static void Check(string job, bool ok)
    {
        if (ok)
            passed++;
        else
            Console.WriteLine(job + " failed " + ++failed);
    }

    static int Main()
    {
        var host = new Host(new[] { "AutoDiagrammer.dll" });
        var tools = host.CommandBars["Tools"].MenuItems;
        var window = host.Windows["AutoDiagrammer"];
        var boxes = window.Controls[0].Controls;
        Check("Load", tools.Count == 2 && window.Text == "Auto Diagrammer" && !window.Visible);
        tools[1].PerformClick();
        Check("Show", window.Visible);
        host.SelectedItem = window.Controls[0].GetType();
        // The selected type and its seven base classes give eight boxes, the last one being
        // Object.
        Check("Draw", boxes.Count == 8 && boxes[7].Text == "Object");
        host.SelectedIndex = -1;
        Check("Draw", boxes.Count == 0);
        host.Dispose();
        Check("Unload", tools.Count == 0 && host.Windows.Count == 0);
        Console.WriteLine(passed + " passed, " + failed + " failed");
        return failed;
    }
}
