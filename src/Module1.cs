/*
 * Supplies native-style runtime helpers for a mixed managed and native module: byte and wide
 * character traits, a string that keeps short text inline, aligned allocation, a property tree
 * whose children sit in linked nodes, and a JSON writer that walks that tree into a growable
 * string stream. write_json enters through write_json_internal, which calls write_json_helper and
 * write_json_object recursively, and every character goes out through basic_ostream_put, which
 * grows the stream's put area as needed. String appends, assigns and inserts all funnel into
 * basic_string_replace, and the text stays inline until the capacity reaches 16. A second group
 * wraps ATL pieces (critical sections, handles, registry keys, heaps, variants) and a window
 * module that InitializeWinModule builds once and TeardownWinModule frees at exit. A few static
 * methods forward commands and queries to the managed Application class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using Hss.Client.Integration;
internal partial class Module1
{
    /// <summary>
    /// Returns its first argument and ignores the second; drm below does the same.
    /// </summary>
    internal static unsafe FxUI* bvd(FxUI* a, FxUI* A_0)
    {
        return a;
    }
    internal static unsafe FxUI* drm(FxUI* a, FxUI* A_0)
    {
        return a;
    }
    /// <summary>
    /// Hands the exception pointer to __ExceptionPtrDestroy, while exception_ptr_ctor below copies
    /// one into a through __ExceptionPtrCopy and returns a.
    /// </summary>
    internal static unsafe void exception_ptr_dtor(std.exception_ptr* a)
    {
        __ExceptionPtrDestroy(a);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.exception_ptr* exception_ptr_ctor(std.exception_ptr* a, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(a, _Rhs);
        return a;
    }
    /// <summary>
    /// _N counts 16-bit characters, so it is shifted left once to give bytes: 5 characters move 10
    /// bytes. memmove allows the two ranges to overlap.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return (char*)memmove(_S1, _S2, _N << 1);
    }
    /// <summary>
    /// Placement form: it allocates nothing and returns _Where, storage the caller already has, and
    /// the two-argument delete below is its empty partner.
    /// </summary>
    internal static unsafe void* @new(uint _Size, void* _Where)
    {
        return _Where;
    }
    internal static unsafe void delete(void* A_0, void* A_1)
    {
    }
    /// <summary>
    /// Same byte doubling as wmemmove, but a zero count returns _First1 without calling memmove.
    /// </summary>
    internal static unsafe char* wchar_traits_move(char* _First1, char* _First2, uint _Count)
    {
        char* result;
        if (_Count == 0) result = _First1; else result = (char*)memmove(_First1, _First2, _Count << 1);
        return result;
    }
    /// <summary>
    /// Copies one 16-bit unit through ushort pointers.
    /// </summary>
    internal static unsafe void wchar_traits_assign(char* _Left, char* _Right)
    {
        *((ushort*)_Left) = *((ushort*)_Right);
    }
    /// <summary>
    /// Three-way compare of _Count unsigned bytes giving -1, 0 or 1. result starts at -1, so every
    /// exit through a smaller left byte keeps -1 without setting it again.
    /// </summary>
    internal static unsafe int char_traits_compare(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        byte _Left;
        sbyte* _First2_;
        int result;
        uint _Count_;
        int _Ptrdiff;
        if (_Count == 0)
        {
            result = 0;
        }
        else
        {
            _Count_ = _Count;
            _First2_ = _First2;
            result = -1;
            _Left = *((byte*)_First1);
            byte _Right = *((byte*)_First2);
            if (_Left >= _Right)
            {
                // _Ptrdiff is the distance from the right range to the left one, so each step
                // advances only _First2_ and reads the left byte at the same offset. Example with
                // "abc" and "abd", count 3: a equals a, b equals b, then c is below d and the loop
                // breaks with -1.
                _Ptrdiff = (int)_First1 - (int)_First2;
                while (true)
                {
                    if (_Left > _Right)
                    {
                        result = 1;
                        break;
                    }
                    // Reaching the last counted byte with no difference means all _Count bytes are
                    // equal.
                    if (_Count_ == 1)
                    {
                        result = 0;
                        break;
                    }
                    _Count_ = _Count_ - 1;
                    _First2_ = _First2_ + 1;
                    _Left = *((byte*)_First2_ + _Ptrdiff);
                    _Right = *((byte*)_First2_);
                    if (_Left < _Right)
                    {
                        break;
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// The first character is tested before the loop because the loop advances before it tests, so
    /// an empty string returns 0 without scanning. For "ab" the pointer stops on the terminator at
    /// index 2, giving a length of 2.
    /// </summary>
    internal static unsafe uint char_traits_length(sbyte* _First)
    {
        sbyte* _Ptr;
        uint result;
        if (*_First == 0)
        {
            result = 0;
        }
        else
        {
            _Ptr = _First;
            while (true)
            {
                _Ptr = _Ptr + 1;
                if (*_Ptr == 0) break;
            }
            result = (uint)(_Ptr - _First);
        }
        return result;
    }
    /// <summary>
    /// Byte version of wchar_traits_move: the count is already in bytes, and a zero count skips
    /// memmove.
    /// </summary>
    internal static unsafe sbyte* char_traits_move(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        sbyte* result;
        if (_Count == 0) result = _First1; else result = (sbyte*)memmove(_First1, _First2, _Count);
        return result;
    }
    internal static unsafe void char_traits_assign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool char_traits_eq(sbyte* _Left, sbyte* _Right)
    {
        return *_Left == *_Right;
    }
    /// <summary>
    /// Takes the first byte in memory of the int as the character.
    /// </summary>
    internal static unsafe sbyte char_traits_to_char_type(int* _Meta)
    {
        return *((sbyte*)_Meta);
    }
    /// <summary>
    /// Reads the byte as unsigned, so a character 0xFF becomes 255 and cannot be mistaken for the
    /// end-of-file value -1 from char_traits_eof.
    /// </summary>
    internal static unsafe int char_traits_to_int_type(sbyte* _Ch)
    {
        return *((byte*)_Ch);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool char_traits_eq_int_type(int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }
    /// <summary>
    /// Maps the end-of-file value -1 to 0 and passes every other value through, so the result is
    /// never read as end of file.
    /// </summary>
    internal static unsafe int char_traits_not_eof(int* _Meta)
    {
        int value;
        int result;
        value = *_Meta;
        if (value == -1)
        {
            result = 0;
        }
        else
        {
            result = value;
        }
        return result;
    }
    internal static int char_traits_eof()
    {
        return -1;
    }
    internal static unsafe void _Iterator_base0_Adopt(std._Iterator_base0* a, void* A_0)
    {
    }
    /// <summary>
    /// Clears the container's first word; _Iterator_base12_Adopt copies that word into an iterator
    /// when given a non-null parent, and a null parent leaves the iterator unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Container_base12* _Container_base12_ctor(std._Container_base12* a, std._Container_base12* A_0)
    {
        *((int*)a) = 0;
        return a;
    }
    internal static unsafe void _Iterator_base12_Adopt(std._Iterator_base12* a, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *((int*)a) = *((int*)_Parent);
        }
    }
    /// <summary>
    /// Returns null for a zero count. A count times size that would overflow 32 bits goes to
    /// _Throw_bad_array_new_length instead of wrapping to a small allocation. With the flag set and
    /// at least 4096 bytes, it over-allocates by 35 and returns a 32-byte aligned pointer.
    /// _Deallocate must be given the same count and size to undo this.
    /// </summary>
    internal static unsafe void* _Allocate(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
    {
        uint _Block;
        uint _Bytes;
        uint _Obj;
        void* _Ptr;
        // A zero count returns before the overflow test below divides by _Sz.
        if (_Count == 0)
        {
            return null;
        }
        // Division instead of multiplication keeps the test itself from wrapping: with _Sz 8, any
        // _Count above 536870911 fails here, since 536870912 times 8 wraps to 0 in 32 bits.
        if (uint.MaxValue / _Sz < _Count)
        {
            _Throw_bad_array_new_length();
        }
        _Bytes = _Count * _Sz;
        // Only large blocks take the aligned path; smaller ones come straight from @new and carry
        // no stored pointer in front.
        if (_Try_aligned_allocation && 4096 <= _Bytes)
        {
            // 35 is 31 bytes of alignment slack plus 4 bytes for the raw pointer. The test after
            // it catches a wrap: _Bytes of 4294967290 gives 4294967325, which wraps to 29 and
            // fails.
            _Block = _Bytes + 35;
            if (_Block <= _Bytes)
            {
                _Throw_bad_array_new_length();
            }
            if ((_Obj = (uint)@new(_Block)) == 0)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // Adds 35 and clears the low five bits, then stores the raw pointer in the 4 bytes
            // just below. Example: raw 1000 becomes 1035 masked down to 1024, the raw 1000 is
            // stored at 1020, and the gap of 24 bytes lies inside the 4 to 35 that _Deallocate
            // checks.
            _Ptr = (void*)(_Obj + 35 & 4294967264);
            *((int*)((byte*)_Ptr - 4)) = (int)_Obj;
        }
        else
        {
            if ((_Ptr = @new(_Bytes)) == null)
            {
                _invalid_parameter_noinfo_noreturn();
            }
        }
        return _Ptr;
    }
    /// <summary>
    /// Frees memory from _Allocate. At 4096 bytes or more it recovers the raw block from the 4
    /// bytes before _Ptr. So the count and size must match the allocation, or the wrong path is
    /// taken.
    /// </summary>
    internal static unsafe void _Deallocate(void* _Ptr, uint _Count, uint _Sz)
    {
        // The same overflow test as _Allocate, but here an overflow is treated as an invalid
        // argument rather than a bad length.
        if (_Count > uint.MaxValue / _Sz)
        {
            _invalid_parameter_noinfo_noreturn();
        }
        // Each check below matches what _Allocate can produce: a 32-aligned pointer whose raw block
        // starts 4 to 35 bytes earlier. Anything else ends in _invalid_parameter_noinfo_noreturn
        // instead of a free.
        if (4096 <= _Count * _Sz)
        {
            if (((int)_Ptr & 31) != 0)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // Reads back the raw pointer that _Allocate stored; it has to lie below _Ptr.
            uint _Offset = (uint)(*((int*)((byte*)_Ptr - 4)));
            if (_Offset >= (uint)_Ptr)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // With the 1000 and 1024 example from _Allocate, _Off is 24, which passes both range
            // checks, and the raw 1000 is what gets freed.
            uint _Off = (uint)((int)_Ptr - (int)_Offset);
            if (4 > _Off)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            if (_Off > 35)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            _Ptr = (void*)_Offset;
        }
        // Both paths end in the one-argument delete; on the large path _Ptr has already been
        // swapped for the raw block.
        delete(_Ptr);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.go* bwj(std.go* a, std.go* A_0)
    {
        return a;
    }
    /// <summary>
    /// Stores a counted reference to the shared implementation at offset 4, which locale_dtor later
    /// gives back.
    /// </summary>
    internal static unsafe std.locale* locale_ctor(std.locale* a)
    {
        *((int*)((byte*)a + 4)) = (int)locale_Init(true);
        return a;
    }
    /// <summary>
    /// throw_function, throw_file and throw_line each hold one 4-byte value, a string pointer or a
    /// line number, stored in their first word.
    /// </summary>
    internal static unsafe boost.throw_function* throw_function_ctor(boost.throw_function* a, sbyte* v)
    {
        *((int*)a) = (int)v;
        return a;
    }
    internal static unsafe boost.throw_file* throw_file_ctor(boost.throw_file* a, sbyte* v)
    {
        *((int*)a) = (int)v;
        return a;
    }
    internal static unsafe boost.throw_line* throw_line_ctor(boost.throw_line* a, int v)
    {
        *((int*)a) = v;
        return a;
    }
    internal static unsafe void exception_dtor(std.exception* A_0)
    {
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.hb* bxp(std.hb* a, std.hb* A_0)
    {
        return a;
    }
    internal static unsafe boost.none_t* none_t_ctor(boost.none_t* a, boost.none_t.init_tag A_0)
    {
        return a;
    }
    /// <summary>
    /// The type tag follows the 24-byte string part of a PTreeString.
    /// </summary>
    internal static unsafe PTreeType PTreeString_type(PTreeString* a)
    {
        return (PTreeType)(*((int*)((byte*)a + 24)));
    }
    /// <summary>
    /// Destroys the basic_ios member 104 bytes in: first its basic_ios part, then its ios_base part
    /// at the same address, which releases its locale.
    /// </summary>
    internal static unsafe void byg(std.basic_ios* a)
    {
        std.basic_ios* member = (std.basic_ios*)((byte*)a + 104);
        basic_ios_dtor(member);
        ios_base_dtor((std.ios_base*)member);
    }
    /// <summary>
    /// Keeps the type_info pointer in its only word, which stl_type_index_type_info reads back.
    /// </summary>
    internal static unsafe boost.typeindex.stl_type_index* stl_type_index_ctor(boost.typeindex.stl_type_index* a, type_info* data)
    {
        *((int*)a) = (int)data;
        return a;
    }
    internal static unsafe type_info* stl_type_index_type_info(boost.typeindex.stl_type_index* a)
    {
        return (type_info*)(*((int*)a));
    }
    /// <summary>
    /// A null first word marks an empty any.
    /// </summary>
    internal static unsafe boost.any* any_ctor(boost.any* a)
    {
        *((int*)a) = 0;
        return a;
    }
    /// <summary>
    /// Setting the flag byte to 1 marks the guard dismissed.
    /// </summary>
    internal static unsafe void scope_guard_impl_base_dismiss(boost.multi_index.detail.scope_guard_impl_base* a)
    {
        *((sbyte*)a) = 1;
    }
    /// <summary>
    /// The copy takes the source's flag and then marks the source dismissed, so of the two guards
    /// at most the new one keeps a clear flag.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.multi_index.detail.scope_guard_impl_base* scope_guard_impl_base_ctor(boost.multi_index.detail.scope_guard_impl_base* a, boost.multi_index.detail.scope_guard_impl_base* other)
    {
        *((byte*)a) = *((byte*)other);
        *((sbyte*)other) = 1;
        return a;
    }
    /// <summary>
    /// Copies the single 4-byte value; collection_size_type_ctor below does the same.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.serialization.version_type* version_type_ctor(boost.serialization.version_type* a, boost.serialization.version_type* t_)
    {
        *((int*)a) = *((int*)t_);
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.serialization.collection_size_type* collection_size_type_ctor(boost.serialization.collection_size_type* a, boost.serialization.collection_size_type* t_)
    {
        *((int*)a) = *((int*)t_);
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.multi_index.detail.unbounded_helper* unbounded_helper_ctor(boost.multi_index.detail.unbounded_helper* a, boost.multi_index.detail.unbounded_helper* A_0)
    {
        return a;
    }
    /// <summary>
    /// The three PTree constructors forward to basic_ptree_ctor at the same address, and PTree_base
    /// and PTree_from_base are plain casts, so a PTree and its basic_ptree are the same memory.
    /// </summary>
    internal static unsafe PTree* PTree_ctor(PTree* a)
    {
        basic_ptree_ctor((boost.property_tree.basic_ptree*)a);
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe PTree* PTree_ctor(PTree* a, PTree* other)
    {
        basic_ptree_ctor((boost.property_tree.basic_ptree*)a, (boost.property_tree.basic_ptree*)other);
        return a;
    }
    internal static unsafe PTree* PTree_ctor(PTree* a, boost.property_tree.basic_ptree* node)
    {
        basic_ptree_ctor((boost.property_tree.basic_ptree*)a, node);
        return a;
    }
    internal static unsafe boost.property_tree.basic_ptree* PTree_base(PTree* a)
    {
        return (boost.property_tree.basic_ptree*)(a);
    }
    /// <summary>
    /// PTreeString_swap swaps the string parts. The pointer at offset 28 is then swapped by hand,
    /// so nothing is copied or allocated.
    /// </summary>
    internal static unsafe PTree* PTree_swap(PTree* a, PTree* other)
    {
        PTreeString_swap((PTreeString*)a, (PTreeString*)other);
        // b holds the first tree's children container pointer while the second tree's pointer is
        // written over it.
        void* b = (void*)(*((int*)((byte*)a + 28)));
        *((int*)((byte*)a + 28)) = *((int*)((byte*)other + 28));
        *((int*)((byte*)other + 28)) = (int)b;
        return a;
    }
    internal static unsafe PTree* PTree_from_base(boost.property_tree.basic_ptree* t)
    {
        return (PTree*)(t);
    }
    internal static unsafe void PTree_dtor(PTree* a)
    {
        basic_ptree_dtor((boost.property_tree.basic_ptree*)a);
    }
    /// <summary>
    /// A json_parser_error is destroyed as the file_parser_error at its start.
    /// </summary>
    internal static unsafe void json_parser_error_dtor(boost.property_tree.json_parser.json_parser_error* a)
    {
        file_parser_error_dtor((boost.property_tree.file_parser_error*)a);
    }
    /// <summary>
    /// Releases the locale held at offset 4.
    /// </summary>
    internal static unsafe void is_classifiedF_dtor(boost.algorithm.detail.is_classifiedF* a)
    {
        locale_dtor((std.locale*)((byte*)a + 4));
    }
    /// <summary>
    /// Root entry point; the tree is written at indent 0, so the root always comes out as an
    /// object.
    /// </summary>
    internal static unsafe void write_json(std.basic_ostream* os, PTree* root, [MarshalAs(UnmanagedType.U1)] bool pretty)
    {
        write_json_internal(os, (boost.property_tree.basic_ptree*)root, pretty);
    }
    /// <summary>
    /// With a positive indent, a node whose header field at offset 12 is zero is written through
    /// write_json_value and returns early. Every other node goes to write_json_object.
    /// </summary>
    internal static unsafe void write_json_helper(std.basic_ostream* stream, boost.property_tree.basic_ptree* pt, int indent, [MarshalAs(UnmanagedType.U1)] bool pretty)
    {
        boost.multi_index.detail.sequenced_index* it;
        // Indent 0 is the root, which skips this test and is written as an object even with no
        // children, giving {}.
        if (indent > 0)
        {
            // Offset 28 holds the children container; adding 9 and taking 9 back yields the
            // container itself, whose word at 12 is the child count kept by basic_ptree_push_back.
            // A node below the root with no children is therefore written as a value.
            it = (boost.multi_index.detail.sequenced_index*)(*((int*)((byte*)pt + 28)) + 9);
            byte* node = it != null ? ((byte*)it - 9) : null;
            if (*((int*)(node + 12)) == 0)
            {
                write_json_value(stream, (PTreeString*)pt);
                return;
            }
        }
        write_json_object(stream, (boost.property_tree.json_parser.z.__l7.derived_ptree_impl_type*)pt, indent, pretty);
    }
    /// <summary>
    /// Copies the text through basic_string_operator_assign, then the type tag at 24, so the copy
    /// is written as the same JSON kind.
    /// </summary>
    internal static unsafe PTreeString* PTreeString_operator_assign(PTreeString* a, PTreeString* _Right)
    {
        basic_string_operator_assign((std.basic_string*)a, (std.basic_string*)_Right);
        *((int*)((byte*)a + 24)) = *((int*)((byte*)_Right + 24));
        return a;
    }
    /// <summary>
    /// Returns the wide characters needed plus 1 for the terminator that WriteUnicodeString adds.
    /// </summary>
    internal static unsafe uint GetUnicodeStringSize(sbyte* _str, uint _count)
    {
        uint _size;
        // MultiByteToWideChar takes an int count, so larger counts are refused before the cast
        // could make them negative, as 2147483648 would become -2147483648.
        if (_count > int.MaxValue)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        // Code page 3, no flags and a null output buffer make this a size query only.
        _size = (uint)MultiByteToWideChar(3, 0, _str, (int)_count, null, 0);
        // A zero result counts as failure unless the input was empty; an empty input gives a size
        // of 1, room for the terminator alone.
        if (_size == 0 && _count != 0)
        {
            throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
        }
        return _size + 1;
    }
    /// <summary>
    /// Converts into _dest and writes a terminator after the converted characters. _size must
    /// include room for that terminator, as returned by GetUnicodeStringSize.
    /// </summary>
    internal static unsafe void WriteUnicodeString(char* _dest, uint _size, sbyte* _src, uint _count)
    {
        uint _written;
        if (_size > int.MaxValue)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        if (_count > int.MaxValue)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        // _size is passed as the buffer length in characters.
        _written = (uint)MultiByteToWideChar(3, 0, _src, (int)_count, _dest, (int)_size);
        // At least one slot must remain after the converted text for the terminator: with _size 6,
        // at most 5 characters may be written.
        if (!(_written < _size))
        {
            throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
        }
        // Zero written is accepted only for a size of 1, the empty-input case from
        // GetUnicodeStringSize.
        if (_written == 0 && _size != 1)
        {
            throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
        }
        *((ushort*)(_dest + _written)) = 0;
    }
    /// <summary>
    /// Multiplies in 64 bits so the product cannot wrap: 65536 times 65536 is 4294967296, above
    /// uint.MaxValue, so the call returns -2147024362 and leaves *piResult unchanged. A fitting
    /// product is stored and 0 returned; cat below has the same body.
    /// </summary>
    internal static unsafe int AtlMultiply(uint* piResult, uint iLeft, uint iRight)
    {
        ulong iResult;
        iResult = ((ulong)iLeft) * ((ulong)iRight);
        if (iResult > uint.MaxValue)
        {
            return -2147024362;
        }
        else
        {
            *piResult = (uint)iResult;
            return 0;
        }
    }
    internal static unsafe int cat(uint* piResult, uint iLeft, uint iRight)
    {
        ulong iResult;
        iResult = ((ulong)iLeft) * ((ulong)iRight);
        if (iResult > uint.MaxValue)
        {
            return -2147024362;
        }
        else
        {
            *piResult = (uint)iResult;
            return 0;
        }
    }
    /// <summary>
    /// Raises a native exception with the given code and flags and no arguments.
    /// </summary>
    internal static unsafe void _AtlRaiseException(uint dwExceptionCode, uint dwExceptionFlags)
    {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0, null);
    }
    /// <summary>
    /// The exception object keeps only the HRESULT.
    /// </summary>
    internal static unsafe ATL.CAtlException* CAtlException_ctor(ATL.CAtlException* a, int hr)
    {
        *((int*)a) = hr;
        return a;
    }
    internal static unsafe void CComCriticalSection_ctor(ATL.CComCriticalSection* a)
    {
    }
    /// <summary>
    /// Returns 0 on success; on failure the Win32 error is turned into a negative result.
    /// </summary>
    internal static unsafe int CComCriticalSection_Init(ATL.CComCriticalSection* a)
    {
        uint _Error;
        int result;
        uint _Hr;
        result = 0;
        if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)a, 0, 0) == 0)
        {
            _Error = GetLastError();
            // A value already zero or negative as an int is passed through as it is.
            if ((int)_Error <= 0)
            {
                _Hr = _Error;
            }
            else
            {
                // Keeps the low 16 bits and ORs in 2147942400: error 5 becomes 2147942405, which
                // is negative as an int, so a caller testing for a result below 0 sees a failure.
                _Hr = _Error & 65535 | 2147942400;
            }
            result = (int)_Hr;
        }
        return result;
    }
    /// <summary>
    /// Deletes the section without any check and always reports 0.
    /// </summary>
    internal static unsafe int CComCriticalSection_Term(ATL.CComCriticalSection* a)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)a);
        return 0;
    }
    /// <summary>
    /// The module instance handle is the word at offset 4.
    /// </summary>
    internal static unsafe HINSTANCE__* CAtlBaseModule_GetModuleInstance(ATL.CAtlBaseModule* a)
    {
        return (HINSTANCE__*)(*((int*)((byte*)a + 4)));
    }
    /// <summary>
    /// Copies src's BSTR through CComBSTR_Copy. A null source gives null without error; a non-null
    /// source whose copy comes back null throws through AtlThrowImpl.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComBSTR* CComBSTR_ctor(ATL.CComBSTR* a, ATL.CComBSTR* src)
    {
        char* _WideCharStr;
        _WideCharStr = CComBSTR_Copy(src);
        *((int*)a) = (int)_WideCharStr;
        if ((*((int*)src) != 0) && (_WideCharStr == null))
        {
            AtlThrowImpl(-2147024882);
        }
        return a;
    }
    /// <summary>
    /// SysStringByteLen and SysAllocStringByteLen work by byte count, so the copy keeps the exact
    /// length, embedded zero characters included.
    /// </summary>
    internal static unsafe char* CComBSTR_Copy(ATL.CComBSTR* a)
    {
        uint _Bstr;
        _Bstr = (uint)(*((int*)a));
        if (_Bstr == 0)
        {
            return null;
        }
        return SysAllocStringByteLen((sbyte*)(*((int*)a)), SysStringByteLen((char*)_Bstr));
    }
    /// <summary>
    /// True when the BSTR pointer is null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CComBSTR_operator_not(ATL.CComBSTR* a)
    {
        return *((int*)a) == 0;
    }
    /// <summary>
    /// The variant type is zeroed first because VariantCopy clears its destination, and this
    /// destination holds no valid variant yet. On failure the variant is left as type 10 holding hr
    /// before AtlThrowImpl is called.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComVariant* CComVariant_ctor(ATL.CComVariant* a, ATL.CComVariant* varSrc)
    {
        *((ushort*)a) = 0;
        int hr;
        hr = VariantCopy((tagVARIANT*)a, (tagVARIANT*)varSrc);
        if (hr < 0)
        {
            *((ushort*)a) = 10;
            *((int*)((byte*)a + 8)) = hr;
            AtlThrowImpl(hr);
        }
        return a;
    }
    /// <summary>
    /// Returns VariantCopy's HRESULT and leaves failures to the caller, unlike
    /// CComVariant_InternalCopy below.
    /// </summary>
    internal static unsafe int CComVariant_Copy(ATL.CComVariant* a, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)a, pSrc);
    }
    /// <summary>
    /// Handles failure as the copy constructor does, but the destination is not zeroed first, so it
    /// has to hold a valid variant already for VariantCopy to clear.
    /// </summary>
    internal static unsafe void CComVariant_InternalCopy(ATL.CComVariant* a, tagVARIANT* pSrc)
    {
        int hr;
        hr = VariantCopy((tagVARIANT*)a, pSrc);
        if (hr < 0)
        {
            *((ushort*)a) = 10;
            *((int*)((byte*)a + 8)) = hr;
            AtlThrowImpl(hr);
        }
    }
    /// <summary>
    /// Moves the handle: the source is zeroed, so only the new CHandle holds it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CHandle* CHandle_ctor(ATL.CHandle* a, ATL.CHandle* h)
    {
        void* _Handle;
        _Handle = (void*)(*((int*)h));
        *((int*)h) = 0;
        *((int*)a) = (int)_Handle;
        return a;
    }
    /// <summary>
    /// Stores h as the handle; CHandle_Detach takes it back out and leaves 0 in its place.
    /// </summary>
    internal static unsafe void CHandle_Attach(ATL.CHandle* a, void* h)
    {
        *((int*)a) = (int)h;
    }
    internal static unsafe void* CHandle_Detach(ATL.CHandle* a)
    {
        void* _Handle;
        _Handle = (void*)(*((int*)a));
        *((int*)a) = 0;
        return _Handle;
    }
    internal static unsafe ATL.CAtlReleaseManagedClassFactories* CAtlReleaseManagedClassFactories_ctor(ATL.CAtlReleaseManagedClassFactories* a)
    {
        return a;
    }
    internal static unsafe void RegisterWinModuleTeardown()
    {
        _atexit_m(&TeardownWinModule);
    }
    /// <summary>
    /// Moves all three words of key, the handle at 0, the word at 4 and the transaction manager
    /// pointer at 8, and zeroes each in the source.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CRegKey* CRegKey_ctor(ATL.CRegKey* a, ATL.CRegKey* key)
    {
        HKEY__* _hKey;
        uint _result;
        ATL.CAtlTransactionManager* _spTM;
        _result = (uint)(*((int*)((byte*)key + 4)));
        _spTM = (ATL.CAtlTransactionManager*)(*((int*)((byte*)key + 8)));
        _hKey = (HKEY__*)(*((int*)key));
        *((int*)key) = 0;
        *((int*)((byte*)key + 4)) = 0;
        *((int*)((byte*)key + 8)) = 0;
        *((int*)a) = (int)_hKey;
        *((int*)((byte*)a + 4)) = (int)_result;
        *((int*)((byte*)a + 8)) = (int)_spTM;
        return a;
    }
    /// <summary>
    /// Returns the handle and clears all three words, so the object no longer refers to it.
    /// </summary>
    internal static unsafe HKEY__* CRegKey_Detach(ATL.CRegKey* a)
    {
        HKEY__* _hKey;
        _hKey = (HKEY__*)(*((int*)a));
        *((int*)a) = 0;
        *((int*)((byte*)a + 4)) = 0;
        *((int*)((byte*)a + 8)) = 0;
        return _hKey;
    }
    /// <summary>
    /// Takes hKey and clears the other two words.
    /// </summary>
    internal static unsafe void CRegKey_Attach(ATL.CRegKey* a, HKEY__* hKey)
    {
        *((int*)a) = (int)hKey;
        *((int*)((byte*)a + 4)) = 0;
        *((int*)((byte*)a + 8)) = 0;
    }
    /// <summary>
    /// Both guards return -2147024809 without touching the structure: a null pointer, or a size
    /// field at offset 0 that differs from sizeof(ATL._ATL_WIN_MODULE70).
    /// </summary>
    internal static unsafe int AtlWinModuleInit(ATL._ATL_WIN_MODULE70* pWinModule)
    {
        if (pWinModule == null)
        {
            return -2147024809;
        }
        if (*((int*)pWinModule) != sizeof(ATL._ATL_WIN_MODULE70))
        {
            return -2147024809;
        }
        *((int*)((byte*)pWinModule + 28)) = 0;
        // The critical section at offset 4 is set up after the word at 28 is cleared, and its
        // result becomes this function's result.
        return CComCriticalSection_Init((ATL.CComCriticalSection*)((byte*)pWinModule + 4));
    }
    /// <summary>
    /// All three heap calls use the heap handle at offset 4 with no flags.
    /// </summary>
    internal static unsafe void* CWin32Heap_Allocate(ATL.CWin32Heap* a, uint nBytes)
    {
        return HeapAlloc((void*)(*((int*)((byte*)a + 4))), 0, nBytes);
    }
    internal static unsafe void CWin32Heap_Free(ATL.CWin32Heap* a, void* p)
    {
        // A null pointer is skipped rather than passed to HeapFree.
        if (p != null)
        {
            HeapFree((void*)(*((int*)((byte*)a + 4))), 0, p);
        }
    }
    internal static unsafe uint CWin32Heap_GetSize(ATL.CWin32Heap* a, void* p)
    {
        return HeapSize((void*)(*((int*)((byte*)a + 4))), 0, p);
    }
    /// <summary>
    /// Zeroes the block except the word at 12, which is set to 2, and ends with two zero 16-bit
    /// values at 16 and 18.
    /// </summary>
    internal static unsafe ATL.CNilStringData* CNilStringData_ctor(ATL.CNilStringData* a)
    {
        *((int*)a) = 0;
        *((int*)((byte*)a + 12)) = 2;
        *((int*)((byte*)a + 4)) = 0;
        *((int*)((byte*)a + 8)) = 0;
        *((ushort*)((byte*)a + 16)) = 0;
        *((ushort*)((byte*)a + 18)) = 0;
        return a;
    }
    internal static unsafe void CNilStringData_SetManager(ATL.CNilStringData* a, ATL.IAtlStringMgr* pMgr)
    {
        *((int*)a) = (int)pMgr;
    }
    /// <summary>
    /// Returns the manager itself at the same address; nothing is copied.
    /// </summary>
    internal static unsafe ATL.IAtlStringMgr* CAtlStringMgr_Clone(ATL.CAtlStringMgr* a)
    {
        return (ATL.IAtlStringMgr*)(a);
    }
    /// <summary>
    /// InitializeNative and Initialize both build the window module and only Initialize sets the
    /// initialized flag; repeated calls build nothing new because InitializeWinModule returns once
    /// the module exists.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InitializeNative()
    {
        InitializeWinModule();
        return true;
    }
    internal static unsafe void Initialize()
    {
        InitializeWinModule();
        initialized = true;
    }
    /// <summary>
    /// Forwards to the managed Application class, as do the other command and query methods below.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsApplicationRunning()
    {
        return global::Hss.Client.Integration.Application.IsRunning();
    }
    /// <summary>
    /// Each known command maps to one Application call; any other value does nothing.
    /// </summary>
    internal static void ExecuteCommand(FxCmd cmd)
    {
        switch (cmd)
        {
            case FxCmd.Activate:
            global::Hss.Client.Integration.Application.Activate();
            break;
            case FxCmd.HideMainWindow:
            global::Hss.Client.Integration.Application.HideMainWindow();
            break;
            case FxCmd.MinimizeMainWindow:
            global::Hss.Client.Integration.Application.MinimizeMainWindow();
            break;
            case FxCmd.NavigateToSettings:
            global::Hss.Client.Integration.Application.NavigateToSettings();
            break;
            case FxCmd.NavigateToSignIn:
            global::Hss.Client.Integration.Application.NavigateToSignIn();
            break;
            default:
            break;
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsMainWindowVisible()
    {
        return global::Hss.Client.Integration.Application.IsMainWindowVisible();
    }
    /// <summary>
    /// Clears bng before asking the application to quit.
    /// </summary>
    internal static unsafe void QuitApplication()
    {
        bng = 0;
        global::Hss.Client.Integration.Application.Quit();
    }
    /// <summary>
    /// Elements are 2 bytes wide, with the data pointer at 0 and the count at 4; an index of 3
    /// gives the data pointer plus 6.
    /// </summary>
    internal static unsafe ushort* CSimpleArray_operator_index(ATL.CSimpleArray* a, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < *((int*)((byte*)a + 4))))
        {
            return (ushort*)(nIndex * 2 + *((int*)a));
        }
        // An index below 0 or at or past the count raises a native exception with flags 1; null is
        // returned only if RaiseException comes back.
        RaiseException(3221225612, 1, 0, null);
        return null;
    }
    /// <summary>
    /// Frees the element block when there is one and clears the pointer, the count and the word at
    /// 8, leaving the state CSimpleArray_ctor makes.
    /// </summary>
    internal static unsafe void CSimpleArray_RemoveAll(ATL.CSimpleArray* a)
    {
        if (*((int*)a) != 0)
        {
            free((void*)(*((int*)a)));
            *((int*)a) = 0;
        }
        *((int*)((byte*)a + 4)) = 0;
        *((int*)((byte*)a + 8)) = 0;
    }
    internal static unsafe int CSimpleArray_GetSize(ATL.CSimpleArray* a)
    {
        return *((int*)((byte*)a + 4));
    }
    internal static unsafe ATL.CSimpleArray* CSimpleArray_ctor(ATL.CSimpleArray* a)
    {
        *((int*)a) = 0;
        *((int*)((byte*)a + 4)) = 0;
        *((int*)((byte*)a + 8)) = 0;
        return a;
    }
    /// <summary>
    /// Hands the pointer to the caller and clears it here, so char_buffer_dtor will not free it as
    /// well.
    /// </summary>
    internal static unsafe sbyte* char_buffer_release(msclr.interop.details.char_buffer* a)
    {
        sbyte* temp;
        temp = (sbyte*)(*((int*)a));
        *((int*)a) = 0;
        return temp;
    }
    internal static unsafe sbyte* char_buffer_get(msclr.interop.details.char_buffer* a)
    {
        return (sbyte*)(*((int*)a));
    }
    /// <summary>
    /// Frees the buffer through delete_array; after char_buffer_release the stored pointer is 0.
    /// </summary>
    internal static unsafe void char_buffer_dtor(msclr.interop.details.char_buffer* a)
    {
        delete_array((void*)(*((int*)a)));
    }
    /// <summary>
    /// Allocates _size bytes, whose pointer char_buffer_get and char_buffer_release read back.
    /// </summary>
    internal static unsafe msclr.interop.details.char_buffer* char_buffer_ctor(msclr.interop.details.char_buffer* a, uint _size)
    {
        *((int*)a) = (int)new_array(_size);
        return a;
    }
    internal static unsafe char* wchar_buffer_get(msclr.interop.details.wchar_buffer* a)
    {
        return (char*)(*((int*)a));
    }
    internal static unsafe void wchar_buffer_dtor(msclr.interop.details.wchar_buffer* a)
    {
        delete_array((void*)(*((int*)a)));
    }
    /// <summary>
    /// _size counts wide characters, so the byte size is twice that.
    /// </summary>
    internal static unsafe msclr.interop.details.wchar_buffer* wchar_buffer_ctor(msclr.interop.details.wchar_buffer* a, uint _size)
    {
        uint _Bytes;
        // Sizes above int.MaxValue would wrap when doubled, 2147483648 giving 0, so they become
        // uint.MaxValue instead of a tiny allocation.
        if (_size <= int.MaxValue)
        {
            _Bytes = _size << 1;
        }
        else
        {
            _Bytes = uint.MaxValue;
        }
        *((int*)a) = (int)new_array(_Bytes);
        return a;
    }
    /// <summary>
    /// cfm, cfn, chm and chp each return the pair pointer held in the iterator's first word.
    /// </summary>
    internal static unsafe std.pair* cfm(boost.iterators.detail.const_iterator_facade_base* a)
    {
        return (std.pair*)(*((int*)a));
    }
    internal static unsafe std.pair* cfn(boost.iterators.detail.iterator_facade_base* a)
    {
        return (std.pair*)(*((int*)a));
    }
    /// <summary>
    /// The reference counts as set when its stored pointer is non-zero;
    /// optional_basic_ptree_ref_get returns that pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool optional_basic_ptree_ref_is_initialized(boost.optional_basic_ptree_ref* a)
    {
        return *((int*)a) != 0;
    }
    internal static unsafe boost.property_tree.basic_ptree* optional_basic_ptree_ref_get(boost.optional_basic_ptree_ref* a)
    {
        return (boost.property_tree.basic_ptree*)(*((int*)a));
    }
    /// <summary>
    /// The flag byte is cleared before the value is built at offset 4 and set only after. If
    /// PTreeString_ctor throws, the object stays marked empty.
    /// </summary>
    internal static unsafe boost.optional_PTreeString* optional_PTreeString_ctor(boost.optional_PTreeString* a, PTreeString* val)
    {
        *((sbyte*)a) = 0;
        PTreeString* storage = (PTreeString*)((byte*)a + 4);
        if (storage != null)
        {
            PTreeString_ctor(storage, val);
        }
        *((sbyte*)a) = 1;
        return a;
    }
    internal static unsafe boost.exception_detail.error_info_container* refcount_ptr_get(boost.exception_detail.refcount_ptr* a)
    {
        return (boost.exception_detail.error_info_container*)(*((int*)a));
    }
    /// <summary>
    /// Copying goes through refcount_ptr_adopt, so the container's count rises by one for the new
    /// holder.
    /// </summary>
    internal static unsafe boost.exception_detail.refcount_ptr* refcount_ptr_ctor(boost.exception_detail.refcount_ptr* a, boost.exception_detail.refcount_ptr* x)
    {
        refcount_ptr_adopt(a, (boost.exception_detail.error_info_container*)(*((int*)x)));
        return a;
    }
    /// <summary>
    /// An empty refcount_ptr holds null and adds no count.
    /// </summary>
    internal static unsafe boost.exception_detail.refcount_ptr* refcount_ptr_ctor(boost.exception_detail.refcount_ptr* a)
    {
        *((int*)a) = 0;
        return a;
    }
    /// <summary>
    /// The separator characters are single bytes in the facet: the decimal point at 12 and the
    /// thousands separator at 13.
    /// </summary>
    internal static unsafe sbyte numpunct_do_thousands_sep(std.numpunct* a)
    {
        return *((sbyte*)((byte*)a + 13));
    }
    internal static unsafe sbyte numpunct_do_decimal_point(std.numpunct* a)
    {
        return *((sbyte*)((byte*)a + 12));
    }
    /// <summary>
    /// Empty means a size of 0 at offset 16, whatever the capacity.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool basic_string_empty(std.basic_string* a)
    {
        return *((int*)((byte*)a + 16)) == 0;
    }
    /// <summary>
    /// Growing this way pads with zero bytes.
    /// </summary>
    internal static unsafe void basic_string_resize(std.basic_string* a, uint _Newsize)
    {
        basic_string_resize(a, _Newsize, (sbyte)0);
    }
    internal static unsafe uint basic_string_size(std.basic_string* a)
    {
        return (uint)(*((int*)((byte*)a + 16)));
    }
    /// <summary>
    /// The first character is checked before the loop, which advances before testing, so an empty C
    /// string appends 0 characters.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_append(std.basic_string* a, sbyte* _Ptr)
    {
        sbyte* _End;
        uint _Length;
        if (*_Ptr == 0)
        {
            _Length = 0;
        }
        else
        {
            _End = _Ptr;
            while (true)
            {
                _End = _End + 1;
                if (*_End == 0) break;
            }
            _Length = (uint)(_End - _Ptr);
        }
        return basic_string_append(a, _Ptr, _Length);
    }
    /// <summary>
    /// uint.MaxValue asks for everything from offset 0; the four-argument overload cuts it down to
    /// the size of _Right.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_append(std.basic_string* a, std.basic_string* _Right)
    {
        return basic_string_append(a, _Right, 0, uint.MaxValue);
    }
    /// <summary>
    /// Goes through resize, which grows the string by one copy of _Ch.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_operator_append(std.basic_string* a, sbyte _Ch)
    {
        return basic_string_append(a, 1, _Ch);
    }
    /// <summary>
    /// Same length scan as basic_string_append, then a replace of the whole old text.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_operator_assign(std.basic_string* a, sbyte* _Ptr)
    {
        sbyte* _End;
        uint _Length;
        if (*_Ptr == 0)
        {
            _Length = 0;
        }
        else
        {
            _End = _Ptr;
            while (true)
            {
                _End = _End + 1;
                if (*_End == 0) break;
            }
            _Length = (uint)(_End - _Ptr);
        }
        return basic_string_assign(a, _Ptr, _Length);
    }
    /// <summary>
    /// Assigning a string to itself does nothing. Otherwise the old contents are released by
    /// basic_string_Tidy before basic_string_copy_contents copies _Right.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_operator_assign(std.basic_string* a, std.basic_string* _Right)
    {
        if (a != _Right)
        {
            basic_string_Tidy(a, true, 0);
            basic_string_copy_contents(a, _Right);
        }
        return a;
    }
    /// <summary>
    /// Returns the current byte without advancing, or -1. At the read end it may first move the end
    /// up to the mark kept at offset 56, as long as bit 4 of the flags at offset 60 is clear. The
    /// mark is raised to at least basic_streambuf_pptr's value before use.
    /// </summary>
    internal static unsafe int basic_stringbuf_underflow(std.basic_stringbuf* a)
    {
        std.basic_streambuf* buffer = (std.basic_streambuf*)a;
        // With no get area there is nothing to read.
        if (basic_streambuf_gptr(buffer) == null)
        {
            return -1;
        }
        if (basic_streambuf_gptr(buffer) < basic_streambuf_egptr(buffer))
        {
            return *((byte*)basic_streambuf_gptr(buffer));
        }
        // Flag bit 4 set skips the extension, and without a put area there is nothing written to
        // extend into.
        if ((*((int*)((byte*)a + 60)) & 4) == 0 && basic_streambuf_pptr(buffer) != null)
        {
            // Example: gptr and egptr at 10, pptr at 14 and the mark at 12; the mark rises to 14,
            // egptr becomes 14, and the byte at 10 is returned.
            if (basic_streambuf_pptr(buffer) > basic_streambuf_gptr(buffer) || (uint)(*((int*)((byte*)a + 56))) > (uint)basic_streambuf_gptr(buffer))
            {
                if (!((uint)(*((int*)((byte*)a + 56))) >= (uint)basic_streambuf_pptr(buffer)))
                {
                    *((int*)((byte*)a + 56)) = (int)basic_streambuf_pptr(buffer);
                }
                basic_streambuf_setg(buffer, basic_streambuf_eback(buffer), basic_streambuf_gptr(buffer), (sbyte*)(*((int*)((byte*)a + 56))));
                return *((byte*)basic_streambuf_gptr(buffer));
            }
        }
        return -1;
    }
    /// <summary>
    /// Steps the read position back one byte and may overwrite it. Example: with the previous byte
    /// 'a', putting back 'b' returns -1 when bit 2 of the flags at 60 is set; otherwise 'b' is
    /// stored there and returned.
    /// </summary>
    internal static unsafe int basic_stringbuf_pbackfail(std.basic_stringbuf* a, int _Meta)
    {
        std.basic_streambuf* buffer = (std.basic_streambuf*)a;
        if (basic_streambuf_gptr(buffer) != null && basic_streambuf_gptr(buffer) > basic_streambuf_eback(buffer))
        {
            if (-1 != _Meta)
            {
                sbyte* previous = basic_streambuf_gptr(buffer) - 1;
                if ((sbyte)_Meta != *previous && (*((int*)((byte*)a + 60)) & 2) != 0)
                {
                    return -1;
                }
            }
            basic_streambuf_gbump(buffer, -1);
            // Passing -1 only backs up, and the result is then 0 so it is not read as end of file.
            if (-1 != _Meta)
            {
                *basic_streambuf_gptr(buffer) = (sbyte)_Meta;
            }
            int result;
            if (_Meta == -1)
            {
                result = 0;
            }
            else
            {
                result = _Meta;
            }
            return result;
        }
        // No get area, or already at its start: there is nothing to put back.
        return -1;
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.md* cgz(std.md* a)
    {
        return a;
    }
    /// <summary>
    /// chb, chc, chf, chg, chh and chi have empty bodies.
    /// </summary>
    internal static unsafe void chb(std.mp* a)
    {
    }
    internal static unsafe void chc(std.mq* a)
    {
    }
    internal static unsafe void chf(std.mt* a)
    {
    }
    internal static unsafe void chg(std.mu* a)
    {
    }
    internal static unsafe void chh(std.mx* a)
    {
    }
    internal static unsafe void chi(std.my* a)
    {
    }
    internal static unsafe std.pair* chk(std.pair* x)
    {
        return x;
    }
    /// <summary>
    /// Casts to the derived iterator at the same address; iterator_facade_base_derived below does
    /// the same.
    /// </summary>
    internal static unsafe boost.property_tree.basic_ptree.const_iterator* const_iterator_facade_base_derived(boost.iterators.detail.const_iterator_facade_base* a)
    {
        return (boost.property_tree.basic_ptree.const_iterator*)(a);
    }
    internal static unsafe std.pair* chm(boost.iterators.detail.const_iterator_facade_base* a)
    {
        return (std.pair*)(*((int*)a));
    }
    internal static unsafe std.pair* chn(std.pair* x)
    {
        return x;
    }
    internal static unsafe boost.property_tree.basic_ptree.iterator* iterator_facade_base_derived(boost.iterators.detail.iterator_facade_base* a)
    {
        return (boost.property_tree.basic_ptree.iterator*)(a);
    }
    internal static unsafe std.pair* chp(boost.iterators.detail.iterator_facade_base* a)
    {
        return (std.pair*)(*((int*)a));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool optional_basic_ptree_ref_operator_not(boost.optional_basic_ptree_ref* a)
    {
        return *((int*)a) == 0;
    }
    /// <summary>
    /// Same steps as optional_PTreeString_ctor: flag cleared, value built at offset 4, flag set.
    /// </summary>
    internal static unsafe boost.optional_detail.optional_base_PTreeString* optional_base_PTreeString_ctor(boost.optional_detail.optional_base_PTreeString* a, PTreeString* val)
    {
        *((sbyte*)a) = 0;
        boost.optional_detail.optional_base_PTreeString* storage = (boost.optional_detail.optional_base_PTreeString*)((byte*)a + 4);
        if (storage != null)
        {
            PTreeString_ctor((PTreeString*)storage, val);
        }
        *((sbyte*)a) = 1;
        return a;
    }
    internal static unsafe void cht(std.mx._Bxty* a)
    {
    }
    /// <summary>
    /// Returns the address 16 bytes into its argument, as cih does; chv and cii return the argument
    /// itself cast.
    /// </summary>
    internal static unsafe uint* chu(std.mp* a)
    {
        return (uint*)((byte*)a + 16);
    }
    internal static unsafe std.ng* chv(std.mp* a)
    {
        return (std.ng*)(a);
    }
    /// <summary>
    /// The sentry tests true when its byte at offset 4 is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool basic_ostream_sentry_operator_bool(std.basic_ostream.sentry* a)
    {
        return *((byte*)a + 4) != 0;
    }
    /// <summary>
    /// Frees the three blocks whose pointers sit at 8, 16 and 20.
    /// </summary>
    internal static unsafe void numpunct_Tidy(std.numpunct* a)
    {
        free((void*)(*((int*)((byte*)a + 8))));
        free((void*)(*((int*)((byte*)a + 16))));
        free((void*)(*((int*)((byte*)a + 20))));
    }
    internal static unsafe void cie(std.my._Bxty* a)
    {
    }
    /// <summary>
    /// Returns the pointer held in the first word.
    /// </summary>
    internal static unsafe sbyte* cif(std.di* a)
    {
        return (sbyte*)(*((int*)a));
    }
    /// <summary>
    /// Returns b and ignores a.
    /// </summary>
    internal static unsafe std.ni* cig(std.ni* a, std.ni* b, std._Nil A_0)
    {
        return b;
    }
    internal static unsafe uint* cih(std.mq* a)
    {
        return (uint*)((byte*)a + 16);
    }
    internal static unsafe std.ni* cii(std.mq* a)
    {
        return (std.ni*)(a);
    }
    /// <summary>
    /// Set by Initialize only; InitializeNative leaves it unchanged.
    /// </summary>
    internal static bool initialized;
    /// <summary>
    /// Set to 0 by QuitApplication before Application.Quit is called.
    /// </summary>
    internal static int bng;
    /// <summary>
    /// The shared locale implementation that locale_Init hands out, or 0 while nobody holds it.
    /// </summary>
    internal static int shared_locale_impl;
    /// <summary>
    /// The module's ATL window module, set up by InitializeWinModule and torn down by
    /// TeardownWinModule.
    /// </summary>
    internal static int atl_win_module;
    /// <summary>
    /// A count times size that does not fit in 32 bits.
    /// </summary>
    internal static void _Throw_bad_array_new_length()
    {
        throw new OutOfMemoryException("bad array new length");
    }
    internal static unsafe void* new_array(uint _Size)
    {
        return @new(_Size);
    }
    internal static unsafe void delete_array(void* _Ptr)
    {
        delete(_Ptr);
    }
    /// <summary>
    /// Returns the first of _N bytes that equals _C as a byte, or null.
    /// </summary>
    internal static unsafe void* find_byte(void* _Pv, int _C, uint _N)
    {
        // The count runs down to 0, so an _N of 0 returns null without reading any byte.
        for (byte* _Ptr = (byte*)_Pv; _N != 0; _Ptr = _Ptr + 1, _N = _N - 1)
        {
            if (*_Ptr == (byte)_C)
            {
                return _Ptr;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns the first character in [_First, _Last) equal to *_Val, or _Last if there is none.
    /// </summary>
    internal static unsafe sbyte* _Find_unchecked1(sbyte* _First, sbyte* _Last, sbyte* _Val, std.true_type A_3)
    {
        // An empty range passes 0 bytes to find_byte and so returns _Last.
        sbyte* _Found = (sbyte*)find_byte(_First, *((byte*)_Val), (uint)(_Last - _First));
        return _Found != null ? _Found : _Last;
    }
    /// <summary>
    /// Compares as unsigned bytes over the shorter length, then the shorter string is less.
    /// </summary>
    internal static unsafe int basic_string_compare(std.basic_string* a, std.basic_string* _Right)
    {
        uint _Left_size = basic_string_size(a);
        uint _Right_size = basic_string_size(_Right);
        // char_traits_compare returns 0 for a zero count, so an empty string falls through to the
        // size test; "ab" against "abc" compares 2 equal bytes, then the shorter left side gives
        // -1.
        int result = char_traits_compare(basic_string_c_str(a), basic_string_c_str(_Right), _Left_size < _Right_size ? _Left_size : _Right_size);
        if (result == 0 && _Left_size != _Right_size)
        {
            result = _Left_size < _Right_size ? -1 : 1;
        }
        return result;
    }
    /// <summary>
    /// The text: inline at offset 0 while the capacity at offset 20 is under 16, else on the heap.
    /// </summary>
    internal static unsafe sbyte* basic_string_c_str(std.basic_string* a)
    {
        // basic_string_Tidy sets capacity 15 for the inline state, and a heap state made by
        // basic_string_replace has a capacity of at least 31.
        if ((uint)(*((int*)((byte*)a + 20))) < 16)
        {
            return (sbyte*)a;
        }
        return (sbyte*)(*((int*)a));
    }
    /// <summary>
    /// Replaces _N0 characters at _Off with _Count characters from _Ptr. The result is built in a
    /// new block before the old text is touched, so _Ptr may point into this string. Past the
    /// capacity the new block becomes the text; otherwise it is copied back and freed.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_replace(std.basic_string* a, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
    {
        uint _Oldsize = basic_string_size(a);
        uint _Oldcap = (uint)(*((int*)((byte*)a + 20)));
        sbyte* _Old = basic_string_c_str(a);
        // Example: a 10-character inline string (capacity 15) gaining 10 characters reaches size
        // 20; 20 is over 15, so the new capacity is 20 | 15 = 31 and a 32-byte block is made, the
        // extra byte holding the terminator.
        uint _Newsize = _Oldsize - _N0 + _Count;
        uint _Newcap = _Newsize <= _Oldcap ? _Oldcap : _Newsize | 15;
        sbyte* _New = (sbyte*)@new(_Newcap + 1);
        // The three copies assemble prefix, inserted text and suffix in _New while _Old and _Ptr
        // are still intact.
        memmove(_New, _Old, _Off);
        memmove(_New + _Off, _Ptr, _Count);
        memmove(_New + _Off + _Count, _Old + _Off + _N0, _Oldsize - _Off - _N0);
        *(_New + _Newsize) = 0;
        // With the capacity unchanged, the result is copied back over the old text, terminator
        // included, and the temporary block is freed.
        if (_Newcap == _Oldcap)
        {
            memmove(_Old, _New, _Newsize + 1);
            delete(_New);
        }
        else
        {
            // Only a heap buffer is freed; an inline buffer is part of the string itself.
            if (_Oldcap >= 16)
            {
                delete(_Old);
            }
            *((int*)a) = (int)_New;
            *((int*)((byte*)a + 20)) = (int)_Newcap;
        }
        *((int*)((byte*)a + 16)) = (int)_Newsize;
        return a;
    }
    /// <summary>
    /// Replaces the whole current text.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_assign(std.basic_string* a, sbyte* _Ptr, uint _Count)
    {
        return basic_string_replace(a, 0, basic_string_size(a), _Ptr, _Count);
    }
    /// <summary>
    /// With _Built false, turns raw memory into an empty string. With _Built true, releases a heap
    /// buffer and keeps its first _Newsize characters inline.
    /// </summary>
    internal static unsafe void basic_string_Tidy(std.basic_string* a, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize)
    {
        // Only a heap string has a block to free, and its first _Newsize characters are moved
        // inline first. With _Built false the short-circuit keeps the unset capacity from being
        // read.
        if (_Built && 16 <= (uint)(*((int*)((byte*)a + 20))))
        {
            sbyte* _Ptr = (sbyte*)(*((int*)a));
            char_traits_move((sbyte*)a, _Ptr, _Newsize);
            delete(_Ptr);
        }
        *((int*)((byte*)a + 20)) = 15;
        *((int*)((byte*)a + 16)) = (int)_Newsize;
        *((sbyte*)a + _Newsize) = 0;
    }
    /// <summary>
    /// Goes through basic_string_assign, so the target's old text is replaced, not appended to.
    /// </summary>
    internal static unsafe void basic_string_copy_contents(std.basic_string* a, std.basic_string* _Right)
    {
        basic_string_assign(a, basic_string_c_str(_Right), basic_string_size(_Right));
    }
    /// <summary>
    /// Inserts at the end with nothing removed.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_append(std.basic_string* a, sbyte* _Ptr, uint _Count)
    {
        return basic_string_replace(a, basic_string_size(a), 0, _Ptr, _Count);
    }
    /// <summary>
    /// Appends at most _Count characters of _Right from _Roff.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_append(std.basic_string* a, std.basic_string* _Right, uint _Roff, uint _Count)
    {
        // _Num is what remains of _Right after _Roff: for a 5-character _Right and _Roff 2 it is
        // 3, so a request for 10 characters appends 3.
        uint _Num = basic_string_size(_Right) - _Roff;
        return basic_string_append(a, basic_string_c_str(_Right) + _Roff, _Count < _Num ? _Count : _Num);
    }
    /// <summary>
    /// Growth goes through basic_string_resize with _Ch as the fill.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_append(std.basic_string* a, uint _Count, sbyte _Ch)
    {
        basic_string_resize(a, basic_string_size(a) + _Count, _Ch);
        return a;
    }
    /// <summary>
    /// Shrinks to _Newsize, or grows to it with copies of _Ch.
    /// </summary>
    internal static unsafe void basic_string_resize(std.basic_string* a, uint _Newsize, sbyte _Ch)
    {
        uint _Oldsize = basic_string_size(a);
        // Shrinking only moves the size and the terminator; the capacity and any heap block stay.
        if (_Newsize <= _Oldsize)
        {
            *((int*)((byte*)a + 16)) = (int)_Newsize;
            *(basic_string_c_str(a) + _Newsize) = 0;
            return;
        }
        // The fill is built in a temporary block, spliced in by basic_string_replace, then freed.
        sbyte* _Fill = (sbyte*)@new(_Newsize - _Oldsize);
        for (uint _Idx = 0; _Idx < _Newsize - _Oldsize; _Idx++)
        {
            *(_Fill + _Idx) = _Ch;
        }
        basic_string_replace(a, _Oldsize, 0, _Fill, _Newsize - _Oldsize);
        delete(_Fill);
    }
    /// <summary>
    /// Inserts at most _Count characters of _Right from _Roff at _Off.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_insert(std.basic_string* a, uint _Off, std.basic_string* _Right, uint _Roff, uint _Count)
    {
        // Clamped as in the four-argument basic_string_append, then spliced in at _Off with
        // nothing removed.
        uint _Num = basic_string_size(_Right) - _Roff;
        return basic_string_replace(a, _Off, 0, basic_string_c_str(_Right) + _Roff, _Count < _Num ? _Count : _Num);
    }
    /// <summary>
    /// Self-assignment is skipped; otherwise the copy replaces the current text without the Tidy
    /// step of basic_string_operator_assign.
    /// </summary>
    internal static unsafe std.basic_string* basic_string_assign(std.basic_string* a, std.basic_string* _Right)
    {
        if (a != _Right)
        {
            basic_string_copy_contents(a, _Right);
        }
        return a;
    }
    /// <summary>
    /// Swaps the two values, text and type. A string holds no pointer into itself, so its 28
    /// bytes are swapped as they are.
    /// </summary>
    internal static unsafe void PTreeString_swap(PTreeString* a, PTreeString* _Right)
    {
        // Seven 4-byte words: the 24-byte string and the type tag at 24.
        for (int _Idx = 0; _Idx < 28; _Idx += 4)
        {
            int _Word = *((int*)((byte*)a + _Idx));
            *((int*)((byte*)a + _Idx)) = *((int*)((byte*)_Right + _Idx));
            *((int*)((byte*)_Right + _Idx)) = _Word;
        }
    }
    /// <summary>
    /// The target is raw memory, so it is first made an empty inline string before
    /// PTreeString_operator_assign copies text and type.
    /// </summary>
    internal static unsafe void PTreeString_ctor(PTreeString* a, PTreeString* _Right)
    {
        basic_string_Tidy((std.basic_string*)a, false, 0);
        PTreeString_operator_assign(a, _Right);
    }
    /// <summary>
    /// The flag is set only after the copy, in the same order as the optional PTreeString
    /// constructors.
    /// </summary>
    internal static unsafe void optional_base_string_construct(boost.optional_detail.optional_base_string* a, std.basic_string* val)
    {
        std.basic_string* storage = (std.basic_string*)((byte*)a + 4);
        basic_string_Tidy(storage, false, 0);
        basic_string_copy_contents(storage, val);
        *((sbyte*)a) = 1;
    }
    /// <summary>
    /// Copies the string part of a and always reports success.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool lexical_try_convert(PTreeString* a, std.basic_string* result)
    {
        basic_string_assign(result, (std.basic_string*)a);
        return true;
    }
    /// <summary>
    /// An empty tree: empty String data and a children container (16 bytes: header node pointer
    /// at 4, node count at 12) whose header node has no root and links to itself in insertion
    /// order.
    /// </summary>
    internal static unsafe void basic_ptree_ctor(boost.property_tree.basic_ptree* a)
    {
        // With no children, a tree below the root left in this state is written by
        // write_json_value as the empty string "".
        basic_string_Tidy((std.basic_string*)a, false, 0);
        *((int*)((byte*)a + 24)) = (int)PTreeType.String;
        byte* container = (byte*)@new(16);
        // The header is a full node, so its parent link at 56 and its list links at 68 and 72 sit
        // at the same offsets as in child nodes; a walk stops on reaching header+68.
        byte* header = (byte*)@new((uint)sizeof(boost.multi_index.detail.final_node));
        *((int*)(header + 56)) = 0;
        *((int*)(header + 68)) = (int)(header + 68);
        *((int*)(header + 72)) = (int)(header + 68);
        *((int*)(container + 4)) = (int)header;
        *((int*)(container + 12)) = 0;
        *((int*)((byte*)a + 28)) = (int)container;
    }
    /// <summary>
    /// A deep copy: the data, then each child in insertion order through basic_ptree_push_back.
    /// </summary>
    internal static unsafe void basic_ptree_ctor(boost.property_tree.basic_ptree* a, boost.property_tree.basic_ptree* other)
    {
        // Starting from an empty tree gives basic_ptree_push_back a valid container to link into.
        basic_ptree_ctor(a);
        PTreeString_operator_assign((PTreeString*)a, (PTreeString*)other);
        byte* header = (byte*)(*((int*)((byte*)(*((int*)((byte*)other + 28))) + 4)));
        // The walk starts at the first node's link (the word at header+72) and follows each link's
        // next word at +4; taking 68 away gives the node, whose key string and tree together form
        // the pair.
        for (byte* link = (byte*)(*((int*)(header + 72))); link != header + 68; link = (byte*)(*((int*)(link + 4))))
        {
            basic_ptree_push_back(a, (std.pair*)(link - 68));
        }
    }
    /// <summary>
    /// Adds a copy of v as the last child: allocates the node, links it through
    /// sequenced_index_insert_ and counts it at offset 12 of the children container.
    /// </summary>
    internal static unsafe boost.multi_index.detail.final_node* basic_ptree_push_back(boost.property_tree.basic_ptree* a, std.pair* v)
    {
        byte* container = (byte*)(*((int*)((byte*)a + 28)));
        boost.multi_index.detail.final_node* node = (boost.multi_index.detail.final_node*)@new((uint)sizeof(boost.multi_index.detail.final_node));
        // container + 9 is the sequenced index; the count is raised only after the insert returns,
        // so an exception from the copy leaves it unchanged.
        boost.multi_index.detail.final_node* result = sequenced_index_insert_((boost.multi_index.detail.sequenced_index*)(container + 9), v, &node, default(boost.multi_index.detail.lvalue_tag));
        *((int*)(container + 12)) += 1;
        return result;
    }
    /// <summary>
    /// Destroys each child (key, tree, node), then the header, the container and the data.
    /// </summary>
    internal static unsafe void basic_ptree_dtor(boost.property_tree.basic_ptree* a)
    {
        byte* container = (byte*)(*((int*)((byte*)a + 28)));
        byte* header = (byte*)(*((int*)(container + 4)));
        byte* link = (byte*)(*((int*)(header + 72)));
        // The next link is read before the node is freed, since the link lives inside the node.
        while (link != header + 68)
        {
            byte* node = link - 68;
            link = (byte*)(*((int*)(link + 4)));
            // The key at 0 and the subtree at 24 are released before the node's memory, and
            // basic_ptree_dtor recurses through every level.
            basic_string_Tidy((std.basic_string*)node, true, 0);
            basic_ptree_dtor((boost.property_tree.basic_ptree*)(node + 24));
            delete(node);
        }
        delete(header);
        delete(container);
        basic_string_Tidy((std.basic_string*)a, true, 0);
    }
    /// <summary>
    /// The root: the header node's parent link, or null in an empty tree.
    /// </summary>
    internal static unsafe boost.multi_index.detail.ordered_index_node* ordered_index_root(boost.multi_index.detail.ordered_index* a)
    {
        // The ordered index sits 9 bytes into the children container, whose header pointer is at
        // 4. The root link at header+56 points at a node's own link at +56, so taking 56 away
        // gives the node.
        byte* header = (byte*)(*((int*)((byte*)a - 9 + 4)));
        int root = *((int*)(header + 56));
        return root != 0 ? (boost.multi_index.detail.ordered_index_node*)(root - 56) : null;
    }
    /// <summary>
    /// Finds the link point with ordered_index_link_point, copies v into the node the caller
    /// allocated and links it there as a leaf; under the header it becomes the root.
    /// </summary>
    internal static unsafe boost.multi_index.detail.final_node* ordered_index_insert_(boost.multi_index.detail.ordered_index* a, std.pair* v, boost.multi_index.detail.final_node** x, boost.multi_index.detail.lvalue_tag variant)
    {
        long inf;
        // link_info fills 8 bytes: the side at 0 and the parent link at 4.
        ordered_index_link_point(a, (std.basic_string*)v, (boost.multi_index.detail.ordered_index.link_info*)&inf, default(boost.multi_index.detail.ordered_non_unique_tag));
        byte* node = (byte*)(*x);
        // The caller's node is raw memory, so its key is made empty before copying, and the
        // subtree is deep-copied with basic_ptree_ctor.
        basic_string_Tidy((std.basic_string*)node, false, 0);
        basic_string_copy_contents((std.basic_string*)node, (std.basic_string*)v);
        basic_ptree_ctor((boost.property_tree.basic_ptree*)(node + 24), (boost.property_tree.basic_ptree*)((byte*)v + 24));
        byte* parent = (byte*)(*((int*)((byte*)&inf + 4)));
        byte* header = (byte*)(*((int*)((byte*)a - 9 + 4)));
        *((int*)(node + 56)) = (int)parent;
        *((int*)(node + 60)) = 0;
        *((int*)(node + 64)) = 0;
        // A parent equal to the header's own link means the tree was empty; otherwise the side
        // from link_info picks the parent's left word at +4 or right word at +8.
        if (parent == header + 56)
        {
            *((int*)(header + 56)) = (int)(node + 56);
        }
        else if (*((boost.multi_index.detail.ordered_index_side*)&inf) == boost.multi_index.detail.ordered_index_side.to_left)
        {
            *((int*)(parent + 4)) = (int)(node + 56);
        }
        else
        {
            *((int*)(parent + 8)) = (int)(node + 56);
        }
        return *x;
    }
    /// <summary>
    /// Links node x last in insertion order, between the header's prior link and the header.
    /// </summary>
    internal static unsafe void sequenced_index_link(boost.multi_index.detail.sequenced_index* a, uint x)
    {
        // The word at header+68 points at the last node's link. Example with one node A in an
        // empty list: A's prior and next both become the header link, and the header's next and
        // prior both become A.
        byte* header = (byte*)(*((int*)((byte*)a - 9 + 4)));
        byte* link = (byte*)x + 68;
        byte* last = (byte*)(*((int*)(header + 68)));
        *((int*)link) = (int)last;
        *((int*)(link + 4)) = (int)(header + 68);
        *((int*)(last + 4)) = (int)link;
        *((int*)(header + 68)) = (int)link;
    }
    /// <summary>
    /// Sorts _Count 8-byte entries by their first word, compared unsigned through less_call.
    /// </summary>
    internal static unsafe void _Sort_unchecked(boost.multi_index.detail.copy_map_entry* _First, boost.multi_index.detail.copy_map_entry* _Last, int _Count, std.less* _Pred)
    {
        // Insertion sort: each entry moves left only while strictly less than its neighbour, so
        // equal keys keep their order. [3, 1, 2] becomes [1, 3, 2] and then [1, 2, 3]; counts of 0
        // or 1 do nothing.
        for (int _Idx = 1; _Idx < _Count; _Idx++)
        {
            long _Val = *((long*)((byte*)_First + _Idx * 8));
            int _Hole = _Idx;
            while (_Hole > 0 && less_call(_Pred, (boost.multi_index.detail.copy_map_entry*)&_Val, (boost.multi_index.detail.copy_map_entry*)((byte*)_First + (_Hole - 1) * 8)))
            {
                *((long*)((byte*)_First + _Hole * 8)) = *((long*)((byte*)_First + (_Hole - 1) * 8));
                _Hole = _Hole - 1;
            }
            *((long*)((byte*)_First + _Hole * 8)) = _Val;
        }
    }
    /// <summary>
    /// Get area: begin at 0, next at 4, end at 8; the put pointer is at 16.
    /// </summary>
    internal static unsafe sbyte* basic_streambuf_eback(std.basic_streambuf* a)
    {
        return (sbyte*)(*((int*)a));
    }
    internal static unsafe sbyte* basic_streambuf_gptr(std.basic_streambuf* a)
    {
        return (sbyte*)(*((int*)((byte*)a + 4)));
    }
    internal static unsafe sbyte* basic_streambuf_egptr(std.basic_streambuf* a)
    {
        return (sbyte*)(*((int*)((byte*)a + 8)));
    }
    internal static unsafe sbyte* basic_streambuf_pptr(std.basic_streambuf* a)
    {
        return (sbyte*)(*((int*)((byte*)a + 16)));
    }
    internal static unsafe void basic_streambuf_setg(std.basic_streambuf* a, sbyte* _First, sbyte* _Next, sbyte* _Last)
    {
        *((int*)a) = (int)_First;
        *((int*)((byte*)a + 4)) = (int)_Next;
        *((int*)((byte*)a + 8)) = (int)_Last;
    }
    /// <summary>
    /// Moves the next read position by _Off, negative to step back.
    /// </summary>
    internal static unsafe void basic_streambuf_gbump(std.basic_streambuf* a, int _Off)
    {
        *((int*)((byte*)a + 4)) += _Off;
    }
    /// <summary>
    /// An empty string stream: its ostream at 0 points at its stringbuf at 4, which has no buffer.
    /// </summary>
    internal static unsafe std.basic_ostringstream* basic_ostringstream_ctor(std.basic_ostringstream* a)
    {
        // The 64 bytes from 4 to 67 are zeroed before the first word is pointed at them, so pbase,
        // pptr and the mark at 56 start null and the first put allocates.
        for (int _Idx = 4; _Idx < 68; _Idx += 4)
        {
            *((int*)((byte*)a + _Idx)) = 0;
        }
        *((int*)a) = (int)basic_ostringstream_rdbuf(a);
        return a;
    }
    /// <summary>
    /// Writes _Count copies of _Ch into the stringbuf's put area (pbase at 12, pptr at 16, epptr
    /// at 20), moving to a block twice as large when it is full. The get area moves with it.
    /// </summary>
    internal static unsafe void basic_ostream_put(std.basic_ostream* os, sbyte _Ch, uint _Count)
    {
        // The stream's first word points at its stringbuf, as basic_ostringstream_ctor set it.
        std.basic_streambuf* buffer = (std.basic_streambuf*)(*((int*)os));
        sbyte* _Base = (sbyte*)(*((int*)((byte*)buffer + 12)));
        uint _Used = (uint)(basic_streambuf_pptr(buffer) - _Base);
        uint _Size = (uint)((sbyte*)(*((int*)((byte*)buffer + 20))) - _Base);
        if (_Used + _Count > _Size)
        {
            // The new size is twice the old or the needed size plus 32, whichever is larger. From
            // empty, one character gives 33 bytes; a full 33 bytes plus one more gives 66.
            uint _Newsize = _Size * 2 < _Used + _Count + 32 ? _Used + _Count + 32 : _Size * 2;
            sbyte* _New = (sbyte*)@new(_Newsize);
            memmove(_New, _Base, _Used);
            // Keeps read positions: the get pointers move to the same distances from the new base.
            if (basic_streambuf_gptr(buffer) == null)
            {
                basic_streambuf_setg(buffer, _New, _New, _New);
            }
            else
            {
                basic_streambuf_setg(buffer, _New, _New + (basic_streambuf_gptr(buffer) - _Base), _New + (basic_streambuf_egptr(buffer) - _Base));
            }
            // The mark at 56, which basic_stringbuf_underflow reads, is shifted by the same
            // distance when set.
            if (*((int*)((byte*)buffer + 56)) != 0)
            {
                *((int*)((byte*)buffer + 56)) += (int)_New - (int)_Base;
            }
            delete(_Base);
            _Base = _New;
            *((int*)((byte*)buffer + 12)) = (int)_New;
            *((int*)((byte*)buffer + 20)) = (int)(_New + _Newsize);
        }
        // After any growth there is room for all _Count copies, and pptr then moves past them.
        for (uint _Idx = 0; _Idx < _Count; _Idx++)
        {
            *(_Base + _Used + _Idx) = _Ch;
        }
        *((int*)((byte*)buffer + 16)) = (int)(_Base + _Used + _Count);
    }
    /// <summary>
    /// Frees the put buffer at 4 + 12, the stringbuf's base, then reruns the constructor to leave
    /// an empty stream.
    /// </summary>
    internal static unsafe void basic_ostringstream_dtor(std.basic_ostringstream* a)
    {
        delete((void*)(*((int*)((byte*)a + 4 + 12))));
        basic_ostringstream_ctor(a);
    }
    /// <summary>
    /// Writes the root as an object, and in the pretty form a newline after it.
    /// </summary>
    internal static unsafe void write_json_internal(std.basic_ostream* stream, boost.property_tree.basic_ptree* pt, [MarshalAs(UnmanagedType.U1)] bool pretty)
    {
        write_json_helper(stream, pt, 0, pretty);
        if (pretty)
        {
            basic_ostream_put(stream, (sbyte)'\n', 1);
        }
    }
    /// <summary>
    /// Below the root, a node whose children all have empty keys is an array; any other is an
    /// object. Children are written in insertion order, indented by four spaces a level when
    /// pretty.
    /// </summary>
    internal static unsafe void write_json_object(std.basic_ostream* stream, boost.property_tree.json_parser.z.__l7.derived_ptree_impl_type* pt, int indent, [MarshalAs(UnmanagedType.U1)] bool pretty)
    {
        byte* header = (byte*)(*((int*)((byte*)(*((int*)((byte*)pt + 28))) + 4)));
        // Only a node below the root can be an array; the root starts and stays an object.
        bool array = indent > 0;
        for (byte* link = (byte*)(*((int*)(header + 72))); link != header + 68; link = (byte*)(*((int*)(link + 4))))
        {
            // One non-empty key makes the node an object: children keyed a and "" give {"a": ...,
            // "": ...}.
            if (!basic_string_empty((std.basic_string*)(link - 68)))
            {
                array = false;
            }
        }
        basic_ostream_put(stream, (sbyte)(array ? '[' : '{'), 1);
        if (pretty)
        {
            basic_ostream_put(stream, (sbyte)'\n', 1);
        }
        // Pretty output of a root with one child a holding Int 1 is {, newline, four spaces, "a":
        // 1, newline, }, and write_json_internal adds the final newline.
        for (byte* link = (byte*)(*((int*)(header + 72))); link != header + 68; link = (byte*)(*((int*)(link + 4))))
        {
            if (pretty)
            {
                // Children sit one level deeper: at indent 0 they get 4 spaces, at indent 1 eight.
                basic_ostream_put(stream, (sbyte)' ', (uint)(4 * (indent + 1)));
            }
            if (!array)
            {
                // Keys are quoted and escaped just like string values.
                basic_ostream_put(stream, (sbyte)'"', 1);
                write_escaped(stream, (std.basic_string*)(link - 68));
                basic_ostream_put(stream, (sbyte)'"', 1);
                basic_ostream_put(stream, (sbyte)':', 1);
                if (pretty)
                {
                    basic_ostream_put(stream, (sbyte)' ', 1);
                }
            }
            // The child's tree starts 24 bytes into its node, after the key.
            write_json_helper(stream, (boost.property_tree.basic_ptree*)(link - 68 + 24), indent + 1, pretty);
            // A comma follows each child except the last, found when its next link is the
            // header's.
            if ((byte*)(*((int*)(link + 4))) != header + 68)
            {
                basic_ostream_put(stream, (sbyte)',', 1);
            }
            if (pretty)
            {
                basic_ostream_put(stream, (sbyte)'\n', 1);
            }
        }
        if (pretty)
        {
            // The closing bracket is indented to this node's own level.
            basic_ostream_put(stream, (sbyte)' ', (uint)(4 * indent));
        }
        basic_ostream_put(stream, (sbyte)(array ? ']' : '}'), 1);
    }
    /// <summary>
    /// A value: Int data bare, String data quoted with its escapes.
    /// </summary>
    internal static unsafe void write_json_value(std.basic_ostream* stream, PTreeString* data)
    {
        // Int text is written as stored, with no quotes or escaping.
        if (PTreeString_type(data) == PTreeType.Int)
        {
            sbyte* _Ptr = basic_string_c_str((std.basic_string*)data);
            for (uint _Idx = 0; _Idx < basic_string_size((std.basic_string*)data); _Idx++)
            {
                basic_ostream_put(stream, *(_Ptr + _Idx), 1);
            }
            return;
        }
        basic_ostream_put(stream, (sbyte)'"', 1);
        write_escaped(stream, (std.basic_string*)data);
        basic_ostream_put(stream, (sbyte)'"', 1);
    }
    /// <summary>
    /// Writes the text with ", \ and / escaped, \b \f \n \r \t by name and other control
    /// characters as \u00XX.
    /// </summary>
    internal static unsafe void write_escaped(std.basic_ostream* stream, std.basic_string* text)
    {
        sbyte* _Ptr = basic_string_c_str(text);
        for (uint _Idx = 0; _Idx < basic_string_size(text); _Idx++)
        {
            byte _Ch = *((byte*)_Ptr + _Idx);
            // The table position picks the escape letter: the tab at index 7 of the first table
            // becomes t at index 7 of the second.
            int _Named = "\"\\/\b\f\n\r\t".IndexOf((char)_Ch);
            if (_Named >= 0)
            {
                basic_ostream_put(stream, (sbyte)'\\', 1);
                basic_ostream_put(stream, (sbyte)"\"\\/bfnrt"[_Named], 1);
            }
            else if (_Ch < 32)
            {
                basic_ostream_put(stream, (sbyte)'\\', 1);
                basic_ostream_put(stream, (sbyte)'u', 1);
                basic_ostream_put(stream, (sbyte)'0', 2);
                basic_ostream_put(stream, (sbyte)"0123456789ABCDEF"[_Ch >> 4], 1);
                basic_ostream_put(stream, (sbyte)"0123456789ABCDEF"[_Ch & 15], 1);
            }
            else
            {
                // Bytes of 128 and above match neither test and pass through unchanged, so
                // multibyte text keeps its bytes.
                basic_ostream_put(stream, (sbyte)_Ch, 1);
            }
        }
    }
    /// <summary>
    /// Writes the number into a lexical_istream_limited_src buffer through
    /// lexical_istream_limited_src_ctor and lexical_istream_limited_src_operator_shl, then assigns
    /// the text.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool lexical_try_convert(int* arg, std.basic_string* result)
    {
        // The interpreter lives in a 32-byte stack buffer, so the text is copied out into result
        // before the method returns.
        byte* buffer = stackalloc byte[32];
        boost.detail.lexical_istream_limited_src* interpreter = lexical_istream_limited_src_ctor((boost.detail.lexical_istream_limited_src*)buffer);
        if (!lexical_istream_limited_src_operator_shl(interpreter, *arg))
        {
            return false;
        }
        // The begin and end pointers bound the characters just written.
        basic_string_assign(result, lexical_istream_limited_src_cbegin(interpreter), (uint)(lexical_istream_limited_src_cend(interpreter) - lexical_istream_limited_src_cbegin(interpreter)));
        return true;
    }
    /// <summary>
    /// Writes the digits backwards from the end at offset 28, then '-' before a negative, and
    /// moves the begin at offset 24 to the first character.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool lexical_istream_limited_src_shl_signed(boost.detail.lexical_istream_limited_src* a, int n)
    {
        byte* writer = stackalloc byte[16];
        // Digits are written backwards from the interpreter's end pointer, so the text fills the
        // buffer from its top.
        lcast_put_unsigned_ctor((boost.detail.lcast_put_unsigned*)writer, lcast_to_unsigned(n), lexical_istream_limited_src_cend(a));
        sbyte* start = lcast_put_unsigned_convert((boost.detail.lcast_put_unsigned*)writer);
        if (n < 0)
        {
            // The sign goes one byte before the first digit: -42 ends as '-', '4', '2'.
            start = start - 1;
            *start = (sbyte)'-';
        }
        *((int*)((byte*)a + 24)) = (int)start;
        return true;
    }
    /// <summary>
    /// Writes the last digit of the value before the cursor and divides the value by ten. Returns
    /// whether digits are left.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool lcast_put_unsigned_main_convert_iteration(boost.detail.lcast_put_unsigned* a)
    {
        // The value is at 0, the cursor at 4, and the word at 12 is the base to which each digit
        // is added.
        uint value = *((uint*)a);
        sbyte* cursor = *((sbyte**)((byte*)a + 4)) - 1;
        *cursor = (sbyte)(*((int*)((byte*)a + 12)) + (int)(value % 10));
        *((int*)((byte*)a + 4)) = (int)cursor;
        *((uint*)a) = value / 10;
        // Example: value 42 writes 2, leaves 4 and returns true; the next call writes 4 before it,
        // leaves 0 and returns false.
        return value / 10 != 0;
    }
    /// <summary>
    /// Throws for a failed HRESULT.
    /// </summary>
    internal static void AtlThrowImpl(int hr)
    {
        // The code is formatted as eight hex digits, so hr -1 reads 0xFFFFFFFF, and the
        // COMException carries hr as its error code.
        throw new COMException("The operation failed with HRESULT 0x" + hr.ToString("X8") + ".", hr);
    }
    /// <summary>
    /// The module's static initialisers, run once: the ATL window module (size 44) through
    /// AtlWinModuleInit, then RegisterWinModuleTeardown, which registers TeardownWinModule for the
    /// unload.
    /// </summary>
    internal static unsafe void InitializeWinModule()
    {
        // A second call returns at once, so the module and its teardown registration are set up
        // once until TeardownWinModule clears the pointer.
        if (atl_win_module != 0)
        {
            return;
        }
        // The block is zeroed and its first word set to its own size, which is what
        // AtlWinModuleInit checks before accepting the structure.
        atl_win_module = (int)@new((uint)sizeof(ATL._ATL_WIN_MODULE70));
        for (int _Idx = 0; _Idx < sizeof(ATL._ATL_WIN_MODULE70); _Idx += 4)
        {
            *((int*)((byte*)atl_win_module + _Idx)) = 0;
        }
        *((int*)atl_win_module) = sizeof(ATL._ATL_WIN_MODULE70);
        AtlWinModuleInit((ATL._ATL_WIN_MODULE70*)atl_win_module);
        RegisterWinModuleTeardown();
    }
    /// <summary>
    /// Tears the window module down: its atom array at 32, its critical section at 4, its memory.
    /// </summary>
    internal static unsafe void TeardownWinModule()
    {
        // Frees in reverse of setup, and the pointer is reset to 0 so a later InitializeWinModule
        // builds a new module.
        CSimpleArray_RemoveAll((ATL.CSimpleArray*)((byte*)atl_win_module + 32));
        CComCriticalSection_Term((ATL.CComCriticalSection*)((byte*)atl_win_module + 4));
        delete((void*)atl_win_module);
        atl_win_module = 0;
    }
    /// <summary>
    /// The shared locale implementation (its count at 0), made on first use; with _Incref the
    /// caller takes a reference.
    /// </summary>
    internal static unsafe void* locale_Init([MarshalAs(UnmanagedType.U1)] bool _Incref)
    {
        // Example: the first locale_ctor creates the block and raises its count to 1; when
        // locale_dtor drops it to 0 the block is freed and this field cleared, so the next call
        // creates a new one.
        if (shared_locale_impl == 0)
        {
            shared_locale_impl = (int)@new(4);
            *((int*)shared_locale_impl) = 0;
        }
        // Without _Incref the pointer is returned without adding a count.
        if (_Incref)
        {
            *((int*)shared_locale_impl) += 1;
        }
        return (void*)shared_locale_impl;
    }
    /// <summary>
    /// Releases the locale's reference; the last one frees the implementation.
    /// </summary>
    internal static unsafe void locale_dtor(std.locale* a)
    {
        int* impl = (int*)(*((int*)((byte*)a + 4)));
        // A null implementation is ignored, and only the release that reaches 0 frees.
        if (impl != null && (*impl -= 1) == 0)
        {
            delete(impl);
            if ((int)impl == shared_locale_impl)
            {
                shared_locale_impl = 0;
            }
        }
    }
    /// <summary>
    /// Takes a counted reference to the container (its count at 0).
    /// </summary>
    internal static unsafe void refcount_ptr_adopt(boost.exception_detail.refcount_ptr* a, boost.exception_detail.error_info_container* x)
    {
        *((int*)a) = (int)x;
        // A null container is stored but not counted.
        if (x != null)
        {
            *((int*)x) += 1;
        }
    }
    /// <summary>
    /// The basic_ios part lets go of its stream buffer at offset 8.
    /// </summary>
    internal static unsafe void basic_ios_dtor(std.basic_ios* a)
    {
        *((int*)((byte*)a + 8)) = 0;
    }
    /// <summary>
    /// The ios_base part releases its locale at offset 0.
    /// </summary>
    internal static unsafe void ios_base_dtor(std.ios_base* a)
    {
        locale_dtor((std.locale*)a);
    }
    /// <summary>
    /// Releases the message and file name strings at 0 and 24.
    /// </summary>
    internal static unsafe void file_parser_error_dtor(boost.property_tree.file_parser_error* a)
    {
        // Tidy with _Built true frees any heap block and leaves each string empty inline.
        basic_string_Tidy((std.basic_string*)a, true, 0);
        basic_string_Tidy((std.basic_string*)((byte*)a + 24), true, 0);
    }
}
