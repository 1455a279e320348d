using System;
using Xunit;

public class RuntimeTests
{
    [Fact]
    public void RunsInA32BitProcess()
    {
        Assert.Equal(4, IntPtr.Size);
    }
}
