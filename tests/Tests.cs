using System;
using Reflector;

//checks each job as make run opens the add-in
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
        Check("J1", tools.Count == 2 && window.Text == "Auto Diagrammer" && !window.Visible);
        tools[1].PerformClick();
        Check("J2", window.Visible);
        host.SelectedItem = window.Controls[0].GetType();
        Check("J3", boxes.Count == 8 && boxes[7].Text == "Object");
        host.SelectedIndex = -1;
        Check("J3", boxes.Count == 0);
        host.Dispose();
        Check("J4", tools.Count == 0 && host.Windows.Count == 0);
        Console.WriteLine(passed + " passed, " + failed + " failed");
        return failed;
    }
}
