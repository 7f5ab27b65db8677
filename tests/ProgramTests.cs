/*
 * Runs each sample program's own entry point with console input swapped for a reader and output
 * captured, then compares the captured text.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// Each test runs a program's own Main with the Console swapped, so all stay in this one class.
public class ProgramTests
{
    const string Prompt = "请输入一个字符串：", Report = "Text属性的值改变：";

    static string Run(Assembly program, TextReader input)
    {
        var output = new StringWriter();
        Console.SetIn(input);
        Console.SetOut(output);
        // Passing one empty string array needs Main to declare a single string[] parameter.
        program.EntryPoint.Invoke(null, new object[] { new string[0] });
        // Dropping carriage returns lets the expected strings use only "\n" on any platform.
        return output.ToString().Replace("\r", "");
    }

    [Fact]
    public void DelegateChainCallsEachMethodThenOnlyAddAfterSubIsRemoved()
    {
        var output = Run(typeof(DelegateSample1.Operator).Assembly, new StringReader("\n"));
        Assert.Equal("x + y = 8\nx - y = 2\nx + y = 8\n", output);
    }

    [Fact]
    public void EachLineIsReportedAndExitEndsTheLoop()
    {
        var input = new StringReader("hello\n\nexit\nafter\n");
        var output = Run(typeof(EventExample1.MyText).Assembly, input);
        Assert.Equal(Prompt + Report + "hello\n" + Prompt + Report + "\n" + Prompt + Report + "exit\n", output);
        // "after" is still unread, so no line is read once "exit" is reported.
        Assert.Equal("after\n", input.ReadToEnd());
    }

    [Fact]
    public void EndOfInputEndsTheLoop()
    {
        var output = Run(typeof(EventExample1.MyText).Assembly, new StringReader("hello\n"));
        // At end of input a final prompt and empty report appear, then the loop stops.
        Assert.Equal(Prompt + Report + "hello\n" + Prompt + Report + "\n", output);
    }
}
