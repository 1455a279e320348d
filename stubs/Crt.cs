// The C++ runtime this module links against. The memory functions are the machine's own libc
// (Mono maps msvcrt.dll to it); the rest stands in for the runtime's exception and exit support.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* memmove(void* _Dst, void* _Src, uint _Size);
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void free(void* _Block);
    /// <summary>
    /// operator new: malloc, which gives null when it fails.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* @new(uint _Size);
    [DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void delete(void* _Block);

    /// <summary>
    /// The runtime's handler for an invalid parameter: it never returns.
    /// </summary>
    internal static void _invalid_parameter_noinfo_noreturn()
    {
        throw new ArgumentException("An invalid parameter was passed to a C runtime function.");
    }
    /// <summary>
    /// Runs the function when the module unloads, through the module uninitializer.
    /// </summary>
    internal static unsafe void _atexit_m(delegate*<void> _Func)
    {
        IntPtr _Address = (IntPtr)_Func;
        RegisterModuleUninitializer((source, arguments) => ((delegate*<void>)_Address)());
    }
    /// <summary>
    /// An exception_ptr is the exception object at 0 and its counted block at 4 (count at 0 of
    /// the block). A copy shares the block and raises its count.
    /// </summary>
    internal static unsafe void __ExceptionPtrCopy(void* _Dest, void* _Src)
    {
        *((int*)_Dest) = *((int*)_Src);
        int* _Block = (int*)(*((int*)((byte*)_Src + 4)));
        *((int*)((byte*)_Dest + 4)) = (int)_Block;
        if (_Block != null)
        {
            *_Block += 1;
        }
    }
    /// <summary>
    /// Lowers the count and frees the block and the exception object when it reaches zero.
    /// </summary>
    internal static unsafe void __ExceptionPtrDestroy(void* _Ptr)
    {
        int* _Block = (int*)(*((int*)((byte*)_Ptr + 4)));
        if (_Block != null && (*_Block -= 1) == 0)
        {
            delete((void*)(*((int*)_Ptr)));
            delete(_Block);
        }
        *((int*)_Ptr) = 0;
        *((int*)((byte*)_Ptr + 4)) = 0;
    }
}
