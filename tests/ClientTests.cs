/*
 * Drives the client through Module1's command and lifecycle entry points and checks the state each
 * call leaves in Application and Module1. The first test runs commands in a fixed order against a
 * running application, including an undefined command value that must change nothing. The second
 * initializes the module, checks that the domain-unload handler clears the stored native module
 * value, and checks how the module-load exception helpers wrap their arguments. Both tests work on
 * shared static state, so each assertion depends on the steps before it.
 */
using System;
using Hss.Client.Integration;
using Xunit;

public class ClientTests
{
    [Fact]
    public void ControlsTheClientApplication()
    {
        // The application is marked running before any command, and IsApplicationRunning is
        // expected to report it until QuitApplication.
        Application.Running = true;
        Module1.ExecuteCommand(FxCmd.Activate);
        Assert.True(Module1.IsMainWindowVisible());
        Module1.ExecuteCommand(FxCmd.MinimizeMainWindow);
        Assert.True(Application.MainWindowMinimized);
        Module1.ExecuteCommand(FxCmd.NavigateToSignIn);
        Assert.Equal("SignIn", Application.Page);
        Module1.ExecuteCommand(FxCmd.NavigateToSettings);
        Assert.Equal("Settings", Application.Page);
        Module1.ExecuteCommand(FxCmd.HideMainWindow);
        Assert.False(Module1.IsMainWindowVisible());
        // 99 matches none of the commands used here; the window must stay hidden and the page must
        // stay "Settings", so an unknown command is ignored.
        Module1.ExecuteCommand((FxCmd)99);
        Assert.False(Module1.IsMainWindowVisible());
        Assert.Equal("Settings", Application.Page);

        Assert.True(Module1.IsApplicationRunning());
        // bng is set nonzero so the next assert can show that QuitApplication resets it to 0 as
        // well as stopping the application.
        Module1.bng = 5;
        Module1.QuitApplication();
        Assert.Equal(0, Module1.bng);
        Assert.False(Module1.IsApplicationRunning());
    }

    [Fact]
    public void StartsAndTearsDownTheModule()
    {
        Module1.Initialize();
        Assert.True(Module1.initialized);
        Assert.True(Module1.InitializeNative());
        Assert.NotEqual(0, Module1.atl_win_module);
        // After InitializeNative, the first 32-bit value at the stored module address is expected
        // to read 44.
        Assert.Equal(44, System.Runtime.InteropServices.Marshal.ReadInt32((IntPtr)Module1.atl_win_module));
        // Calls the domain-unload handler directly with a null sender; afterwards the stored
        // module value must be 0 again.
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.SingletonDomainUnload(null, EventArgs.Empty);
        Assert.Equal(0, Module1.atl_win_module);

        var inner = new InvalidOperationException("inner");
        var nested = new ArgumentException("nested");
        var load = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Module1.ThrowModuleLoadException("load failed", inner));
        Assert.Equal("load failed", load.Message);
        Assert.Same(inner, load.InnerException);
        Assert.Equal("plain", Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Module1.ThrowModuleLoadException("plain")).Message);
        // The handler exception must carry the first argument as InnerException and the second as
        // NestedException.
        var handler = Assert.Throws<CrtImplementationDetails.ModuleLoadExceptionHandlerException>(() => Module1.ThrowNestedModuleLoadException(inner, nested));
        Assert.Same(inner, handler.InnerException);
        Assert.Same(nested, handler.NestedException);
    }
}
