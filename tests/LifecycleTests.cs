/*
 * Checks that loading the test scene and then unloading it writes the four lifecycle messages to
 * the console, in this order.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LifecycleTests
{
    [Fact]
    public void TheTestObjectLogsEnableStartUpdateAndDisable()
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        // Console output is captured, and the finally block restores it even if loading throws.
        Console.SetOut(log);
        try
        {
            Play.Load("test");
            Host.Unload();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal(new[] { "test enable", "test start", "test Update", "test Disable" }, log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }
}
