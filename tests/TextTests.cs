/*
 * Checks the raw character and memory helpers in Module1: overlapping moves, unsigned compares,
 * lengths and searches over narrow and wide text, aligned allocation with its checks on free,
 * conversion of narrow text to wide characters with size limits, and the marshalling buffers whose
 * release passes ownership of the block to the caller.
 */
using System;
using System.Runtime.InteropServices;
using msclr.interop.details;
using Xunit;
using static Native;

public unsafe class TextTests
{
    [Fact]
    public void MovesComparesCountsAndFindsRawText()
    {
        sbyte* text = C("abcdef");
        // Source and destination overlap: moving 4 bytes forward by 2 turns "abcdef" into "ab" +
        // "abcd", which only works if the copy runs back to front.
        Assert.True(Module1.char_traits_move(text + 2, text, 4) == text + 2);
        Assert.Equal("ababcd", Marshal.PtrToStringAnsi((IntPtr)text));
        // A zero count returns the destination even with a null source.
        Assert.True(Module1.char_traits_move(text, null, 0) == text);
        char* wide = (char*)Marshal.StringToHGlobalUni("abcd");
        Assert.True(Module1.wchar_traits_move(wide + 1, wide, 2) == wide + 1);
        // The first move left "aabd"; moving its last two characters to the front gives "bdbd".
        Assert.True(Module1.wmemmove(wide, wide + 2, 2) == wide);
        Assert.Equal("bdbd", new string(wide));

        byte[] high = { 0x80, 0x7F };
        fixed (byte* h = high)
        {
            // 0x80 compares greater than 0x7F, so bytes are compared unsigned; a count of 0
            // compares nothing and gives 0.
            Assert.Equal(1, Module1.char_traits_compare((sbyte*)h, (sbyte*)h + 1, 1));
            Assert.Equal(-1, Module1.char_traits_compare((sbyte*)h + 1, (sbyte*)h, 1));
            Assert.Equal(0, Module1.char_traits_compare((sbyte*)h, (sbyte*)h + 1, 0));
        }
        Assert.Equal(6u, Module1.char_traits_length(text));
        Assert.Equal(0u, Module1.char_traits_length(C("")));

        sbyte* letters = C("hello");
        sbyte l = (sbyte)'l', z = (sbyte)'z';
        Assert.True(Module1.memchr(letters, 'l', 5) == letters + 2);
        Assert.True(Module1.memchr(letters, 'z', 5) == null);
        // Unlike memchr, _Find_unchecked returns the end pointer, not null, when nothing matches.
        Assert.True(Module1._Find_unchecked(letters, letters + 5, &l) == letters + 2);
        Assert.True(Module1._Find_unchecked(letters, letters + 5, &z) == letters + 5);
    }

    [Fact]
    public void AllocatesAlignedBlocksAndRefusesBadOnes()
    {
        // A zero-byte request returns null instead of a block.
        Assert.True(Module1._Allocate(0, 8, true) == null);
        void* small = Module1._Allocate(10, 8, true);
        Assert.True(small != null);
        Module1._Deallocate(small, 10, 8);

        // For 1024 bytes the result is 32-byte aligned, and the int stored just before it holds an
        // address 4 to 35 bytes below it.
        byte* large = (byte*)Module1._Allocate(1024, 4, true);
        Assert.Equal(0, (int)large & 31);
        int offset = (int)large - *(int*)(large - 4);
        Assert.InRange(offset, 4, 35);
        Module1._Deallocate(large, 1024, 4);

        // A 65536-byte block at 65536 alignment is expected to throw OutOfMemoryException.
        Assert.Throws<OutOfMemoryException>(() => Module1._Allocate(65536, 65536, true));
        byte* plain = (byte*)Module1._Allocate(4096, 1, false);
        // Freeing a pointer other than the one returned throws ArgumentException.
        Assert.Throws<ArgumentException>(() => Module1._Deallocate(plain + 1, 4096, 1));
        Module1._Deallocate(plain, 1, 1);
    }

    [Fact]
    public void ConvertsTextToWideCharacters()
    {
        sbyte* text = C("hello");
        // The size counts the terminating zero: 5 characters give 6, and 0 gives 1.
        Assert.Equal(6u, Module1.GetUnicodeStringSize(text, 5));
        Assert.Equal(1u, Module1.GetUnicodeStringSize(text, 0));
        char* wide = stackalloc char[6];
        Module1.WriteUnicodeString(wide, 6, text, 5);
        Assert.Equal("hello", new string(wide));
        // With length 0 only the terminating zero is written.
        Module1.WriteUnicodeString(wide, 1, text, 0);
        Assert.Equal(0, wide[0]);
        // 2147483648 is one past int.MaxValue and is refused.
        Assert.Throws<ArgumentOutOfRangeException>(() => Module1.GetUnicodeStringSize(text, 2147483648));
        // Three characters cannot hold 5 plus the zero, so the write throws.
        Assert.Throws<ArgumentException>(() => Module1.WriteUnicodeString(wide, 3, text, 5));
    }

    [Fact]
    public void HandsOverAndFreesMarshalBuffers()
    {
        char_buffer narrow;
        Module1.char_buffer_ctor(&narrow, 8);
        sbyte* held = Module1.char_buffer_get(&narrow);
        Assert.True(held != null);
        // Release returns the held pointer and leaves get returning null; the caller then frees
        // the block itself with delete_array.
        Assert.True(Module1.char_buffer_release(&narrow) == held);
        Assert.True(Module1.char_buffer_get(&narrow) == null);
        Module1.char_buffer_dtor(&narrow);
        Module1.delete_array(held);

        wchar_buffer wide;
        Module1.wchar_buffer_ctor(&wide, 3);
        char* chars = Module1.wchar_buffer_get(&wide);
        chars[0] = 'a'; chars[1] = 'b'; chars[2] = '\0';
        Assert.Equal("ab", new string(chars));
        Module1.wchar_buffer_dtor(&wide);
    }
}
