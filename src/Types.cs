using System;
using System.Runtime.InteropServices;

// The native types the global functions work on. Each is a block of raw memory: its size is the
// one the functions' offsets fix, and the functions read and write its fields by offset.

internal struct FxUI
{
}
internal enum FxCmd
{
    Activate,
    HideMainWindow,
    MinimizeMainWindow,
    NavigateToSettings,
    NavigateToSignIn
}
internal enum PTreeType
{
    String,
    Int
}
/// <summary>
/// A tree node's data: a std string (0..23) and its PTreeType at 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct PTreeString
{
}
/// <summary>
/// A property tree: its data (PTreeString) and at 28 a pointer to the children container, whose
/// header node pointer is at +4 and node count at +12. The same object as
/// boost.property_tree.basic_ptree.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct PTree
{
}
internal struct type_info
{
}
internal struct HINSTANCE__
{
}
internal struct HKEY__
{
}
/// <summary>
/// A COM VARIANT: vt at 0, value at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagVARIANT
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _RTL_CRITICAL_SECTION
{
}

namespace std
{
    /// <summary>
    /// std::string: text inline at 0 while the capacity at 20 is under 16, else a heap pointer at
    /// 0; size at 16; always terminated.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct basic_string
    {
    }
    /// <summary>
    /// streambuf: eback at 0, gptr at 4, egptr at 8, pbase at 12, pptr at 16, epptr at 20.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    internal struct basic_streambuf
    {
    }
    /// <summary>
    /// stringbuf: a streambuf, the high-water mark at 56 and the state flags at 60 (4 = no read,
    /// 2 = constant).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    internal struct basic_stringbuf
    {
    }
    /// <summary>
    /// A string stream: its ostream at 0 (a pointer to the stringbuf) and the stringbuf at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 68)]
    internal struct basic_ostringstream
    {
    }
    /// <summary>
    /// ostream: a pointer to the streambuf it writes to.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct basic_ostream
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct sentry
        {
        }
    }
    /// <summary>
    /// A child: the const key string (0..23) and its PTree (24..55).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    internal struct pair
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct numpunct
    {
    }
    /// <summary>
    /// A locale: the pointer to its counted implementation at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct locale
    {
    }
    /// <summary>
    /// ios_base: its locale at 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ios_base
    {
    }
    /// <summary>
    /// basic_ios: the ios_base, then the streambuf pointer at 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct basic_ios
    {
    }
    /// <summary>
    /// Two words: the counted block and the exception object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct exception_ptr
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Container_base12
    {
    }
    internal struct _Iterator_base0
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Iterator_base12
    {
    }
    internal struct _Nil
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct di
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct dk
    {
    }
    internal struct exception
    {
    }
    internal struct go
    {
    }
    internal struct hb
    {
    }
    internal struct md
    {
    }
    internal struct mp
    {
    }
    internal struct mq
    {
    }
    internal struct mt
    {
    }
    internal struct mu
    {
    }
    internal struct mx
    {
        internal struct _Bxty
        {
        }
    }
    internal struct my
    {
        internal struct _Bxty
        {
        }
    }
    internal struct ng
    {
    }
    internal struct ni
    {
    }
    internal struct nv
    {
    }
    internal struct true_type
    {
    }
    internal struct _Any_tag
    {
    }
    internal struct less
    {
    }
    internal struct random_access_iterator_tag
    {
    }
    internal struct _Trivially_copyable_ptr_iterator_tag
    {
    }
    /// <summary>
    /// A string view: char* at 0, length at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct basic_string_view
    {
    }
}

namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct throw_function
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct throw_file
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct throw_line
    {
    }
    /// <summary>
    /// An optional PTreeString: the flag at 0, the value at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct optional_PTreeString
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct optional_basic_ptree_ref
    {
    }
    internal struct none_t
    {
        internal struct init_tag
        {
        }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct any
    {
    }
}

namespace boost.detail
{
    /// <summary>
    /// Integer-to-text buffer: the text inline, begin at 24, end at 28.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct lexical_istream_limited_src
    {
    }
    /// <summary>
    /// Digit writer: the value at 0, the cursor at 4, the fill at 8, the zero at 12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct lcast_put_unsigned
    {
    }
}

namespace boost.optional_detail
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct optional_base_PTreeString
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct optional_string
    {
    }
    /// <summary>
    /// An optional string: the flag at 0, the string at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct optional_base_string
    {
    }
}

namespace boost.property_tree
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct basic_ptree
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator
        {
        }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator
        {
        }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct assoc_iterator
        {
        }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_assoc_iterator
        {
        }
    }
    /// <summary>
    /// A file parser error: its message and file name strings at 0 and 24, the line at 48.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 52)]
    internal struct file_parser_error
    {
    }
}

namespace boost.property_tree.json_parser
{
    [StructLayout(LayoutKind.Sequential, Size = 52)]
    internal struct json_parser_error
    {
    }
}

namespace boost.property_tree.json_parser.z.__l7
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct derived_ptree_impl_type
    {
    }
}

namespace boost.multi_index.detail
{
    /// <summary>
    /// The sequenced (insertion order) index, 9 bytes into the children container.
    /// </summary>
    internal struct sequenced_index
    {
    }
    /// <summary>
    /// The ordered index, 9 bytes into the children container.
    /// </summary>
    internal struct ordered_index
    {
        /// <summary>
        /// Where a node goes: the side at 0, the parent node's links at 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct link_info
        {
        }
    }
    internal enum ordered_index_side
    {
        to_left,
        to_right
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct scope_guard_impl_base
    {
    }
    internal struct unbounded_helper
    {
    }
    internal struct dp
    {
    }
    internal struct dq
    {
    }
    internal struct lvalue_tag
    {
    }
    internal struct ordered_non_unique_tag
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ru
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct sj
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct sk
    {
    }
    /// <summary>
    /// A child node: the pair value (0..55), ordered links at 56 (parent), 60 (left), 64 (right),
    /// each pointing at another node's +56, then insertion-order links at 68 (prior), 72 (next).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 76)]
    internal struct final_node
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 76)]
    internal struct ordered_index_node
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 76)]
    internal struct ss
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 76)]
    internal struct tf
    {
    }
    /// <summary>
    /// A copy-map entry: the word compared at 0, the second at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct copy_map_entry
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct node_bool_pair
    {
    }
    internal struct key_from_value
    {
    }
    internal struct key_compare
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct node_pair
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ux
    {
    }
    internal struct key_member
    {
    }
    internal struct vw
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct entry_pair
    {
    }
}

namespace boost.iterators.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct const_iterator_facade_base
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct iterator_facade_base
    {
    }
}

namespace boost.exception_detail
{
    /// <summary>
    /// A counted pointer to an error_info_container.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct refcount_ptr
    {
    }
    /// <summary>
    /// Its reference count at 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct error_info_container
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 84)]
    internal struct tw
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct tx
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 36)]
    internal struct vi
    {
    }
}

namespace boost.mpl
{
    internal struct true_
    {
    }
    internal struct false_
    {
    }
}

namespace boost.serialization
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct version_type
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct collection_size_type
    {
    }
}

namespace boost.typeindex
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct stl_type_index
    {
    }
}

namespace boost.algorithm.detail
{
    /// <summary>
    /// A character class mask at 0 and a locale at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct is_classifiedF
    {
    }
}

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CComBSTR
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CComVariant
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CHandle
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CRegKey
    {
    }
    /// <summary>
    /// The heap handle at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CWin32Heap
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CComCriticalSection
    {
    }
    /// <summary>
    /// Its size (44) at 0, a critical section at 4, a list pointer at 28, an atom array at 32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 44)]
    internal struct _ATL_WIN_MODULE70
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct CNilStringData
    {
    }
    /// <summary>
    /// A simple array: data at 0, count at 4, capacity at 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CSimpleArray
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CAtlException
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CAtlBaseModule
    {
    }
    internal struct CAtlReleaseManagedClassFactories
    {
    }
    internal struct CAtlStringMgr
    {
    }
    internal struct CAtlTransactionManager
    {
    }
    internal struct IAtlStringMgr
    {
    }
}

namespace msclr.interop.details
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct char_buffer
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct wchar_buffer
    {
    }
}
