// Stand-in for the Windows API functions this module calls (kernel32 and oleaut32), which this
// machine does not have. Each does its work in managed code and the machine's libc.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// The last error a stand-in recorded, as GetLastError reports it.
    /// </summary>
    [ThreadStatic]
    internal static uint LastError;
    /// <summary>
    /// What HeapAlloc gave, block by block, so that HeapSize can report it.
    /// </summary>
    internal static readonly Dictionary<IntPtr, uint> HeapBlocks = new Dictionary<IntPtr, uint>();

    /// <summary>
    /// Initialises the critical section: no debug info, lock count -1, no owner, the spin count.
    /// Returns nonzero on success.
    /// </summary>
    internal static unsafe int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount, uint Flags)
    {
        *((int*)lpCriticalSection) = 0;
        *((int*)((byte*)lpCriticalSection + 4)) = -1;
        *((int*)((byte*)lpCriticalSection + 8)) = 0;
        *((int*)((byte*)lpCriticalSection + 12)) = 0;
        *((int*)((byte*)lpCriticalSection + 16)) = 0;
        *((int*)((byte*)lpCriticalSection + 20)) = (int)dwSpinCount;
        return 1;
    }
    internal static uint GetLastError()
    {
        return LastError;
    }
    /// <summary>
    /// Code page 3 is the thread's ANSI page. A null destination asks for the count needed;
    /// a destination too small, or no input, gives 0.
    /// </summary>
    internal static unsafe int MultiByteToWideChar(uint CodePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, char* lpWideCharStr, int cchWideChar)
    {
        int _Page = CodePage == 3 ? Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage : (int)CodePage;
        Encoding _Encoding = Encoding.GetEncoding(_Page);
        if (cbMultiByte <= 0)
        {
            LastError = 87;
            return 0;
        }
        int _Needed = _Encoding.GetCharCount((byte*)lpMultiByteStr, cbMultiByte);
        if (lpWideCharStr == null)
        {
            return _Needed;
        }
        if (cchWideChar < _Needed)
        {
            LastError = 122;
            return 0;
        }
        return _Encoding.GetChars((byte*)lpMultiByteStr, cbMultiByte, lpWideCharStr, cchWideChar);
    }
    /// <summary>
    /// Throws an exception that carries the code.
    /// </summary>
    internal static unsafe void RaiseException(uint dwExceptionCode, uint dwExceptionFlags, uint nNumberOfArguments, uint* lpArguments)
    {
        throw new ExternalException("Exception 0x" + dwExceptionCode.ToString("X8") + " was raised.", (int)dwExceptionCode);
    }
    /// <summary>
    /// Leaves the critical section as zeroed memory, as it was before it was initialised.
    /// </summary>
    internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
    {
        for (int _Idx = 0; _Idx < 24; _Idx += 4)
        {
            *((int*)((byte*)lpCriticalSection + _Idx)) = 0;
        }
    }
    internal static unsafe void* HeapAlloc(void* hHeap, uint dwFlags, uint dwBytes)
    {
        void* _Block = @new(dwBytes == 0 ? 1 : dwBytes);
        if (_Block == null)
        {
            LastError = 8;
            return null;
        }
        lock (HeapBlocks)
        {
            HeapBlocks[(IntPtr)_Block] = dwBytes;
        }
        return _Block;
    }
    internal static unsafe int HeapFree(void* hHeap, uint dwFlags, void* lpMem)
    {
        lock (HeapBlocks)
        {
            if (!HeapBlocks.Remove((IntPtr)lpMem))
            {
                LastError = 87;
                return 0;
            }
        }
        delete(lpMem);
        return 1;
    }
    /// <summary>
    /// The size HeapAlloc gave the block, or uint.MaxValue for a block it did not give.
    /// </summary>
    internal static unsafe uint HeapSize(void* hHeap, uint dwFlags, void* lpMem)
    {
        lock (HeapBlocks)
        {
            uint _Size;
            return HeapBlocks.TryGetValue((IntPtr)lpMem, out _Size) ? _Size : uint.MaxValue;
        }
    }
    /// <summary>
    /// A BSTR: a 4-byte byte length, the text, two zero bytes; the pointer points at the text.
    /// </summary>
    internal static unsafe char* SysAllocStringByteLen(sbyte* psz, uint len)
    {
        byte* _Block = (byte*)@new(len + 6);
        if (_Block == null)
        {
            return null;
        }
        *((uint*)_Block) = len;
        if (psz != null)
        {
            memmove(_Block + 4, psz, len);
        }
        *(_Block + 4 + len) = 0;
        *(_Block + 5 + len) = 0;
        return (char*)(_Block + 4);
    }
    internal static unsafe uint SysStringByteLen(char* bstr)
    {
        return bstr == null ? 0 : *((uint*)((byte*)bstr - 4));
    }
    /// <summary>
    /// Clears the destination, then copies the 16-byte VARIANT; a BSTR (vt 8) gets its own copy
    /// of the string. A vt other than the plain values and BSTR is refused with
    /// DISP_E_BADVARTYPE.
    /// </summary>
    internal static unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc)
    {
        ushort _Vt = *((ushort*)pvargSrc);
        if (!(_Vt <= 8 || _Vt == 10 || _Vt == 11 || (_Vt >= 16 && _Vt <= 23)))
        {
            return -2147352568;
        }
        if (pvargDest == pvargSrc)
        {
            return 0;
        }
        if (*((ushort*)pvargDest) == 8 && *((int*)((byte*)pvargDest + 8)) != 0)
        {
            delete((byte*)(*((int*)((byte*)pvargDest + 8))) - 4);
        }
        memmove(pvargDest, pvargSrc, 16);
        if (_Vt == 8 && *((int*)((byte*)pvargSrc + 8)) != 0)
        {
            char* _Bstr = (char*)(*((int*)((byte*)pvargSrc + 8)));
            *((int*)((byte*)pvargDest + 8)) = (int)SysAllocStringByteLen((sbyte*)_Bstr, SysStringByteLen(_Bstr));
        }
        return 0;
    }
}
