// Stand-in for the Electron runtime that the inner launcher starts: the real runtime is another
// program, not part of this project. It only tells where it was started.
using System;

class ElectronRuntime
{
    static void Main()
    {
        Console.WriteLine("electron-runtime stand-in started in " + Environment.CurrentDirectory);
    }
}
