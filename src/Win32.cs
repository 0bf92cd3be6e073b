/*
 * Declares the kernel32 AllocConsole and FreeConsole functions so managed code can create or
 * detach a process console.
 */
using System;
using System.Runtime.InteropServices;

public class Win32
{
    [DllImport("kernel32.dll")]
    public static extern Boolean AllocConsole();

    [DllImport("kernel32.dll")]
    public static extern Boolean FreeConsole();
}
