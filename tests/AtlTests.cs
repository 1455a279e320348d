/*
 * The facts call the module's ATL and runtime helpers on raw memory laid out as the native types
 * describe, then check the resulting words, reference counts and error codes. Each fact stages its
 * own inputs on the stack or in unmanaged memory. Several results come from the Windows and
 * runtime functions in Module1: a block missing from HeapBlocks reports uint.MaxValue, and
 * RaiseException surfaces as an ExternalException carrying its code.
 */
using System.Runtime.InteropServices;
using ATL;
using Xunit;
using static Native;

public unsafe class AtlTests
{
    [Fact]
    public void CopiesAndMovesComValues()
    {
        // The zero byte at index 1 lets the byte check show the copy follows the stored length of
        // 4 rather than stopping at the first zero.
        byte[] bytes = { (byte)'a', 0, (byte)'b', (byte)'c' };
        int source, copy;
        fixed (byte* b = bytes)
        {
            source = (int)Module1.SysAllocStringByteLen((sbyte*)b, 4);
        }
        // The copy gets its own BSTR, so the pointers differ while the length and bytes match.
        Module1.CComBSTR_ctor((CComBSTR*)&copy, (CComBSTR*)&source);
        Assert.NotEqual(source, copy);
        Assert.Equal(4u, Module1.SysStringByteLen((char*)copy));
        Assert.Equal(bytes, new[] { *(byte*)copy, *((byte*)copy + 1), *((byte*)copy + 2), *((byte*)copy + 3) });
        // A null source gives a null copy, which operator! reports as true.
        source = 0;
        Module1.CComBSTR_ctor((CComBSTR*)&copy, (CComBSTR*)&source);
        Assert.True(Module1.CComBSTR_operator_not((CComBSTR*)&copy));

        byte* number = Alloc(16), text = Alloc(16), target = Alloc(16);
        *(ushort*)number = 3;
        *(int*)(number + 8) = 42;
        // vt 3 is a plain 4-byte integer whose value at offset 8 is copied as is.
        Module1.CComVariant_ctor((CComVariant*)target, (CComVariant*)number);
        Assert.Equal(42, *(int*)(target + 8));
        *(ushort*)text = 8;
        *(int*)(text + 8) = (int)Module1.SysAllocStringByteLen(C("hi"), 2);
        // For vt 8 the string is duplicated, so the pointers differ but the text matches.
        Module1.CComVariant_InternalCopy((CComVariant*)target, (tagVARIANT*)text);
        Assert.NotEqual(*(int*)(text + 8), *(int*)(target + 8));
        Assert.Equal("hi", Marshal.PtrToStringAnsi((System.IntPtr)(*(int*)(target + 8))));
        *(ushort*)text = 9;
        // vt 9 is outside the kinds VariantCopy accepts; the ctor throws the code as a
        // COMException and leaves target as an error VARIANT (vt 10) holding it.
        var refused = Assert.Throws<COMException>(() => Module1.CComVariant_ctor((CComVariant*)target, (CComVariant*)text));
        Assert.Equal(-2147352568, refused.ErrorCode);
        Assert.Equal(10, *(ushort*)target);
        Assert.Equal(-2147352568, *(int*)(target + 8));

        int handle = 7, moved;
        // Constructing from another CHandle moves it: the source is zeroed, and Detach returns 7
        // and zeroes the holder.
        Module1.CHandle_ctor((CHandle*)&moved, (CHandle*)&handle);
        Assert.Equal(0, handle);
        Assert.Equal(7, (int)Module1.CHandle_Detach((CHandle*)&moved));
        Assert.Equal(0, moved);
        int* key = stackalloc int[] { 5, 6, 7 };
        int* other = stackalloc int[3];
        // CRegKey is three words; the move copies all three and zeroes the source, and Detach
        // returns the first word, 5, and clears all three.
        Module1.CRegKey_ctor((CRegKey*)other, (CRegKey*)key);
        Assert.True(key[0] == 0 && key[1] == 0 && key[2] == 0 && other[0] == 5 && other[1] == 6 && other[2] == 7);
        Assert.Equal(5, (int)Module1.CRegKey_Detach((CRegKey*)other));
        Assert.Equal(0, other[0] | other[1] | other[2]);
        Module1.CRegKey_Attach((CRegKey*)other, (HKEY__*)9);
        Assert.Equal(9, other[0]);
    }

    [Fact]
    public void AllocatesFromTheHeapAndIndexesTheAtomArray()
    {
        // The heap handle word sits at offset 4.
        int* heap = stackalloc int[] { 0, 1 };
        void* block = Module1.CWin32Heap_Allocate((CWin32Heap*)heap, 10);
        Assert.Equal(10u, Module1.CWin32Heap_GetSize((CWin32Heap*)heap, block));
        Module1.CWin32Heap_Free((CWin32Heap*)heap, block);
        // Free removes the block from HeapBlocks, so GetSize no longer finds it.
        Assert.Equal(uint.MaxValue, Module1.CWin32Heap_GetSize((CWin32Heap*)heap, block));
        // Freeing null must not throw.
        Module1.CWin32Heap_Free((CWin32Heap*)heap, null);

        // Data pointer, count 3, capacity 3; 6 bytes hold three 2-byte atoms.
        int* atoms = stackalloc int[] { (int)Module1.@new(6), 3, 3 };
        // Index 2 is the last valid one: the data pointer plus 2 ushorts, which is 4 bytes.
        Assert.True(Module1.CSimpleArray_operator_index((CSimpleArray*)atoms, 2) == (ushort*)atoms[0] + 2);
        // Index 3 equals the count, so the bounds check raises instead; a negative index is
        // refused the same way.
        var raised = Assert.Throws<ExternalException>(() => Module1.CSimpleArray_operator_index((CSimpleArray*)atoms, 3));
        Assert.Equal(unchecked((int)0xC000008C), raised.ErrorCode);
        Assert.Throws<ExternalException>(() => Module1.CSimpleArray_operator_index((CSimpleArray*)atoms, -1));
        // RemoveAll zeroes all three words, and a second call on the emptied array must still
        // pass.
        Module1.CSimpleArray_RemoveAll((CSimpleArray*)atoms);
        Assert.Equal(0, atoms[0] | atoms[1] | atoms[2]);
        Module1.CSimpleArray_RemoveAll((CSimpleArray*)atoms);
    }

    [Fact]
    public void ComputesAndReportsHResults()
    {
        uint product = 1;
        // 65535 × 65537 is 4294967295, exactly uint.MaxValue, so it succeeds with 0.
        Assert.Equal(0, Module1.AtlMultiply(&product, 65535, 65537));
        Assert.Equal(uint.MaxValue, product);
        // 65536 × 65536 is 2^32, one past the range, so cat reports overflow and product keeps its
        // earlier value.
        Assert.Equal(unchecked((int)0x80070216), Module1.cat(&product, 65536, 65536));
        Assert.Equal(uint.MaxValue, product);
        // A nonzero Win32 code becomes 0x8007 in the high word plus the code, so 5 gives
        // 0x80070005; 0 stays 0.
        Assert.Equal(unchecked((int)0x80070005), Module1.HRESULT_FROM_WIN32(5));
        Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0));

        byte* module = Alloc(44);
        *(int*)module = 44;
        *(int*)(module + 28) = 1;
        // Init needs 44 in the size word; it clears the list pointer at 28 and initialises the
        // critical section at 4, whose lock count lands at offset 8 as -1.
        Assert.Equal(0, Module1.AtlWinModuleInit((_ATL_WIN_MODULE70*)module));
        Assert.Equal(0, *(int*)(module + 28));
        Assert.Equal(-1, *(int*)(module + 8));
        // A null module, or a size word other than 44, is rejected with 0x80070057.
        Assert.Equal(unchecked((int)0x80070057), Module1.AtlWinModuleInit(null));
        *(int*)module = 40;
        Assert.Equal(unchecked((int)0x80070057), Module1.AtlWinModuleInit((_ATL_WIN_MODULE70*)module));
        // The code passed in comes back as the ExternalException's ErrorCode.
        var raised = Assert.Throws<ExternalException>(() => Module1._AtlRaiseException(0xE0000001, 0));
        Assert.Equal(unchecked((int)0xE0000001), raised.ErrorCode);
    }

    [Fact]
    public void CountsSharedRuntimeObjects()
    {
        int* first = stackalloc int[3];
        int* second = stackalloc int[2];
        // first is laid out as an is_classifiedF: a mask word, then the locale at 4, whose
        // implementation pointer is at 4 again, hence first[2].
        Module1.locale_ctor((std.locale*)(first + 1));
        Module1.locale_ctor((std.locale*)second);
        int* impl = (int*)first[2];
        Assert.True(impl == (int*)second[1]);
        Assert.Equal(2, *impl);
        // Destroying the classifier releases its locale, leaving count 1; the last locale_dtor
        // clears shared_locale_impl.
        Module1.is_classifiedF_dtor((boost.algorithm.detail.is_classifiedF*)first);
        Assert.Equal(1, *impl);
        Module1.locale_dtor((std.locale*)second);
        Assert.Equal(0, Module1.shared_locale_impl);

        int* block = (int*)Module1.@new(4);
        *block = 1;
        int* original = stackalloc int[] { (int)Module1.@new(4), (int)block };
        int* copy = stackalloc int[2];
        // The copy shares both words and raises the block's count from 1 to 2; each dtor lowers
        // it, and the one that reaches zero frees the block and the object.
        Module1.exception_ptr_ctor((std.exception_ptr*)copy, (std.exception_ptr*)original);
        Assert.True(copy[0] == original[0] && copy[1] == original[1]);
        Assert.Equal(2, *block);
        Module1.exception_ptr_dtor((std.exception_ptr*)copy);
        Assert.Equal(1, *block);
        Module1.exception_ptr_dtor((std.exception_ptr*)original);

        int container = 1;
        int* holder = stackalloc int[] { (int)&container };
        int taken;
        // The new refcount_ptr points at the same container and raises its count at 0 from 1 to 2.
        Module1.refcount_ptr_ctor((boost.exception_detail.refcount_ptr*)&taken, (boost.exception_detail.refcount_ptr*)holder);
        Assert.Equal((int)&container, taken);
        Assert.Equal(2, container);
    }
}
