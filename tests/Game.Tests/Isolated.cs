using System;
using System.Diagnostics;
using System.Reflection;

// Runs a test's body in a fresh process of this test assembly, as a phone starts the game afresh:
// the game's classes keep static state, which one process would carry from test to test.
// The body is a lambda that captures nothing; it may use the engine, the game and Assert.
public static class Isolated
{
    public static void Run(Action body)
    {
        MethodInfo m = body.Method;
        // Only the type and method name reach the child process, so a lambda that captured
        // variables would run without their values.
        var psi = new ProcessStartInfo("dotnet", "\"" + typeof(Isolated).Assembly.Location + "\" \"" + m.DeclaringType.FullName + "\" " + m.Name)
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false
        };
        using (Process p = Process.Start(psi))
        {
            // Error output is read asynchronously while standard output is read to the end, so
            // neither pipe can fill up and stall the child.
            var error = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Xunit.Sdk.XunitException(output + error.Result);
        }
    }

    // The child process: runs the one body and fails with its exception.
    public static int Main(string[] args)
    {
        Type type = typeof(Isolated).Assembly.GetType(args[0]);
        MethodInfo m = type.GetMethod(args[1], BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        try
        {
            // The lambda may compile to an instance method, so its declaring type is created
            // through a non-public constructor when needed.
            m.Invoke(m.IsStatic ? null : Activator.CreateInstance(type, true), null);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            // The body's own exception is printed, and exit code 1 makes the parent process fail.
            Console.WriteLine(e.InnerException);
            return 1;
        }
    }
}
