using System;
using Hss.Client.Integration;
using Xunit;

public class ClientTests
{
    [Fact]
    public void ControlsTheClientApplication()
    {
        Application.Running = true;
        Module1.ceu(FxCmd.Activate);
        Assert.True(Module1.cev());
        Module1.ceu(FxCmd.MinimizeMainWindow);
        Assert.True(Application.MainWindowMinimized);
        Module1.ceu(FxCmd.NavigateToSignIn);
        Assert.Equal("SignIn", Application.Page);
        Module1.ceu(FxCmd.NavigateToSettings);
        Assert.Equal("Settings", Application.Page);
        Module1.ceu(FxCmd.HideMainWindow);
        Assert.False(Module1.cev());
        Module1.ceu((FxCmd)99);
        Assert.False(Module1.cev());
        Assert.Equal("Settings", Application.Page);

        Assert.True(Module1.cet());
        Module1.bng = 5;
        Module1.cew();
        Assert.Equal(0, Module1.bng);
        Assert.False(Module1.cet());
    }

    [Fact]
    public void StartsAndTearsDownTheModule()
    {
        Module1.cei();
        Assert.True(Module1.bnh);
        Assert.True(Module1.cee());
        Assert.NotEqual(0, Module1.bnj);
        Assert.Equal(44, System.Runtime.InteropServices.Marshal.ReadInt32((IntPtr)Module1.bnj));
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.SingletonDomainUnload(null, EventArgs.Empty);
        Assert.Equal(0, Module1.bnj);

        var inner = new InvalidOperationException("inner");
        var nested = new ArgumentException("nested");
        var load = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Module1.ThrowModuleLoadException("load failed", inner));
        Assert.Equal("load failed", load.Message);
        Assert.Same(inner, load.InnerException);
        Assert.Equal("plain", Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Module1.ThrowModuleLoadException("plain")).Message);
        var handler = Assert.Throws<CrtImplementationDetails.ModuleLoadExceptionHandlerException>(() => Module1.ThrowNestedModuleLoadException(inner, nested));
        Assert.Same(inner, handler.InnerException);
        Assert.Same(nested, handler.NestedException);
    }
}
