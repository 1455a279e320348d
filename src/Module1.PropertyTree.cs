/*
 * Helpers that work a property tree held in raw memory, reading and writing fields at fixed byte
 * offsets and handling pointers as 32-bit words. They search an ordered index of string keys:
 * find, lower and upper bound, equal range, and the insertion link point all walk the same node
 * layout, with child links at offsets 60 and 64. Other helpers cover optional values and strings,
 * lexical conversion into strings, sorting and binary search of 8-byte copy-map entries, exception
 * info setters, and module load exceptions. Most are thin forwarders that pick an overload by
 * passing a tag value.
 */
using boost;
using boost.detail;
using boost.exception_detail;
using boost.iterators;
using boost.mpl;
using boost.multi_index;
using boost.multi_index.detail;
using boost.optional_detail;
using boost.property_tree;
using std;
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Copies the 32-bit value at y into the slot at offset 28 of x and returns x, so several
	/// set_info calls can be chained. For tx, the function goes at offset 24 and the file at 28.
	/// </summary>
	internal static unsafe tx* set_info(tx* x, throw_file* y)
	{
		*(int*)((byte*)x + 28) = *(int*)y;
		return x;
	}

	internal static unsafe tx* set_info(tx* x, throw_function* y)
	{
		*(int*)((byte*)x + 24) = *(int*)y;
		return x;
	}

	/// <summary>
	/// Returns its argument unchanged. dby, dcc, dcf and the other one-line identity helpers below
	/// work the same way.
	/// </summary>
	internal static unsafe md* dbv(md* A_0)
	{
		return A_0;
	}

	internal static unsafe void swap(PTreeString* left, PTreeString* right)
	{
		Module1.PTreeString_swap(left, right);
	}

	internal static unsafe void** dby(void** A_0)
	{
		return A_0;
	}

	/// <summary>
	/// Passes a default false_ tag to pick the search overload below, then returns a so the caller
	/// can use the filled pair in place.
	/// </summary>
	internal static unsafe node_pair* ordered_index_equal_range(node_pair* a, ordered_index_node* top, ordered_index_node* y, key_from_value* key, basic_string* x, key_compare* comp)
	{
		false_ tag = default(false_);
		Module1.ordered_index_equal_range(a, top, y, key, x, comp, tag);
		return a;
	}

	internal static unsafe basic_ptree* dcc(basic_ptree* v)
	{
		return v;
	}

	internal static void dcd()
	{
	}

	/// <summary>
	/// Two iterators are equal when their first 32-bit words match, which means they refer to the
	/// same node. The true_ argument is only used to pick this overload.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool iterator_facade_equal(basic_ptree.assoc_iterator* f1, basic_ptree.assoc_iterator* f2, true_ A_2)
	{
		return *(int*)f1 == *(int*)f2;
	}

	internal static unsafe basic_string* dcf(basic_string* A_0)
	{
		return A_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool iterator_facade_equal(basic_ptree.const_assoc_iterator* f1, basic_ptree.const_assoc_iterator* f2, true_ A_2)
	{
		return *(int*)f1 == *(int*)f2;
	}

	/// <summary>
	/// For tw, the line goes at offset 80, the file at 76 and the function at 72. Each setter
	/// copies one 32-bit word from y.
	/// </summary>
	internal static unsafe tw* set_info(tw* x, throw_line* y)
	{
		*(int*)((byte*)x + 80) = *(int*)y;
		return x;
	}

	internal static unsafe tw* set_info(tw* x, throw_file* y)
	{
		*(int*)((byte*)x + 76) = *(int*)y;
		return x;
	}

	internal static unsafe tw* set_info(tw* x, throw_function* y)
	{
		*(int*)((byte*)x + 72) = *(int*)y;
		return x;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool iterator_facade_equal(basic_ptree.const_iterator* f1, basic_ptree.const_iterator* f2, true_ A_2)
	{
		return *(int*)f1 == *(int*)f2;
	}

	/// <summary>
	/// Measures the zero-terminated text and assigns it to result. The conversion cannot fail, so
	/// this always returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool try_lexical_convert(sbyte** arg, basic_string* result)
	{
		sbyte* text = *arg;
		uint length;
		// The first byte is tested before the loop because the do-while steps past a character
		// before it checks it. An empty string would otherwise be read beyond its terminator and
		// measured as longer than it is.
		if (*text == 0)
		{
			length = 0U;
		}
		else
		{
			sbyte* end = text;
			do
			{
				end++;
			}
			while (*end != 0);
			length = (uint)(end - text);
		}
		Module1.basic_string_assign(result, text, length);
		return true;
	}

	/// <summary>
	/// dcv ignores both arguments and does nothing.
	/// </summary>
	internal static unsafe void dcv(nv* a, char** _Ptr)
	{
	}

	/// <summary>
	/// Writes the word at b into _Ptr only when _Ptr is non-null; a null destination leaves nothing
	/// written. dcy below does the same for sbyte pointers.
	/// </summary>
	internal static unsafe void dcw(nv* a, char** _Ptr, char** b)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)b;
		}
	}

	internal static unsafe void dcx(md* a, sbyte** _Ptr)
	{
	}

	internal static unsafe void dcy(md* a, sbyte** _Ptr, sbyte** b)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)b;
		}
	}

	/// <summary>
	/// Each raw_ptr overload dereferences p once and returns the stored pointer, whatever the tag.
	/// </summary>
	internal static unsafe final_node* raw_ptr(final_node** p, true_ A_1)
	{
		return *p;
	}

	internal static unsafe copy_map_entry* raw_ptr(copy_map_entry** p, true_ A_1)
	{
		return *p;
	}

	internal static unsafe dp* ddd(dp* A_0)
	{
		return A_0;
	}

	internal static unsafe bool* dde(bool* A_0)
	{
		return A_0;
	}

	internal static unsafe ss* raw_ptr(ss** p, true_ A_1)
	{
		return *p;
	}

	internal static unsafe copy_map_entry* raw_ptr(copy_map_entry** p, false_ A_1)
	{
		return *p;
	}

	internal static unsafe tf* raw_ptr(tf** p, true_ A_1)
	{
		return *p;
	}

	/// <summary>
	/// Delegates the insert; if the returned node equals the one passed in x, that node was linked
	/// into the index, and sequenced_index_link is called with it before the result is returned.
	/// </summary>
	internal static unsafe final_node* sequenced_index_insert_(sequenced_index* a, pair* v, final_node** x, lvalue_tag variant)
	{
		final_node* result = Module1.ordered_index_insert_((ordered_index*)a, v, x, variant);
		// x is read back after the call so its pointer can be compared with the node that was
		// returned.
		uint inserted = (uint)(*(int*)x);
		if (result == (final_node*)inserted)
		{
			Module1.sequenced_index_link(a, inserted);
		}
		return result;
	}

	/// <summary>
	/// Layout: the node pointer is at offset 0 and the bool is one byte at offset 4.
	/// </summary>
	internal static unsafe node_bool_pair* node_bool_pair_ctor(node_bool_pair* a, final_node** _Val1, bool* _Val2)
	{
		*(int*)a = *(int*)_Val1;
		*((byte*)a + 4) = *(byte*)_Val2;
		return a;
	}

	internal static unsafe false_* ddk(false_* p)
	{
		return p;
	}

	internal static unsafe true_* ddl(true_* p)
	{
		return p;
	}

	/// <summary>
	/// Assigns the string part first, then copies the 32-bit field at offset 24 that follows the
	/// string. Both steps are needed for a full copy.
	/// </summary>
	internal static unsafe PTreeString* PTreeString_assign(PTreeString* a, PTreeString* _Right)
	{
		Module1.basic_string_assign((basic_string*)a, (basic_string*)_Right);
		*(int*)((byte*)a + 24) = *(int*)((byte*)_Right + 24);
		return a;
	}

	/// <summary>
	/// ux holds one basic_ptree pointer at offset 0. ddy reads it and ddz writes it.
	/// </summary>
	internal static unsafe basic_ptree* ddy(ux* a)
	{
		return *(basic_ptree**)a;
	}

	internal static unsafe ux* ddz(ux* a, basic_ptree* v)
	{
		*(basic_ptree**)a = v;
		return a;
	}

	/// <summary>
	/// The int argument is ignored, and v is returned unchanged.
	/// </summary>
	internal static unsafe basic_ptree* dea(basic_ptree* v, int A_1)
	{
		return v;
	}

	/// <summary>
	/// A nonzero flag byte at offset 0 means the optional holds a value; the value itself starts at
	/// offset 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool optional_PTreeString_is_initialized(optional_PTreeString* a)
	{
		return *(byte*)a != 0;
	}

	/// <summary>
	/// The flag is not checked here, so the returned address is only meaningful after
	/// is_initialized has returned true.
	/// </summary>
	internal static unsafe PTreeString* optional_PTreeString_get(optional_PTreeString* a)
	{
		return (PTreeString*)((byte*)a + 4);
	}

	/// <summary>
	/// di holds one sbyte pointer at offset 0. dep reads it and der overwrites it.
	/// </summary>
	internal static unsafe sbyte* dep(di* a)
	{
		return *(sbyte**)a;
	}

	internal static unsafe sbyte* deq(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe di* der(di* a, sbyte* _Right)
	{
		*(sbyte**)a = _Right;
		return a;
	}

	/// <summary>
	/// The string buffer sits at offset 4 inside the stream object, and its address is returned
	/// directly.
	/// </summary>
	internal static unsafe basic_stringbuf* basic_ostringstream_rdbuf(basic_ostringstream* a)
	{
		return (basic_stringbuf*)((byte*)a + 4);
	}

	/// <summary>
	/// The flag byte is cleared before optional_base_string_construct stores the value, so the
	/// optional is marked empty until then.
	/// </summary>
	internal static unsafe optional_string* optional_string_ctor(optional_string* a, basic_string* val)
	{
		*(sbyte*)a = 0;
		Module1.optional_base_string_construct((optional_base_string*)a, val);
		return a;
	}

	/// <summary>
	/// With none_t, only the flag is cleared and no value is constructed, so the optional stays
	/// empty.
	/// </summary>
	internal static unsafe optional_string* optional_string_ctor(optional_string* a, none_t none_)
	{
		*(sbyte*)a = 0;
		return a;
	}

	/// <summary>
	/// The inverse of is_initialized: returns true when the flag byte is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool optional_PTreeString_operator_not(optional_PTreeString* a)
	{
		return *(byte*)a == 0;
	}

	internal static unsafe PTreeString* optional_PTreeString_dereference(optional_PTreeString* a)
	{
		return (PTreeString*)((byte*)a + 4);
	}

	/// <summary>
	/// Works the same way as optional_string_ctor: the flag is cleared before the value is stored.
	/// </summary>
	internal static unsafe optional_base_string* optional_base_string_ctor(optional_base_string* a, basic_string* val)
	{
		*(sbyte*)a = 0;
		Module1.optional_base_string_construct(a, val);
		return a;
	}

	internal static unsafe optional_base_string* optional_base_string_ctor(optional_base_string* a, none_t A_0)
	{
		*(sbyte*)a = 0;
		return a;
	}

	internal static unsafe PTreeString* optional_base_PTreeString_get_impl(optional_base_PTreeString* a)
	{
		return (PTreeString*)((byte*)a + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool optional_base_PTreeString_is_initialized(optional_base_PTreeString* a)
	{
		return *(byte*)a != 0;
	}

	/// <summary>
	/// Forwards with a true_type tag that selects the _Find_unchecked1 overload.
	/// </summary>
	internal static unsafe sbyte* _Find_unchecked(sbyte* _First, sbyte* _Last, sbyte* _Val)
	{
		true_type tag = default(true_type);
		return Module1._Find_unchecked1(_First, _Last, _Val, tag);
	}

	internal static unsafe ordered_index_node* ordered_index_find(ordered_index_node* top, ordered_index_node* y, key_from_value* key, basic_string* x, key_compare* comp)
	{
		false_ tag = default(false_);
		return Module1.ordered_index_find(top, y, key, x, comp, tag);
	}

	/// <summary>
	/// Returns a unchanged; _Right is never read.
	/// </summary>
	internal static unsafe ni* dfh(ni* a, md* _Right)
	{
		return a;
	}

	/// <summary>
	/// Walks down from top, narrowing y, the first node known to have a key greater than x. When a
	/// node with an equal key is found, the range is split into a lower bound in that node's left
	/// subtree and an upper bound in its right subtree.
	/// </summary>
	internal static unsafe node_pair* ordered_index_equal_range(node_pair* a, ordered_index_node* top, ordered_index_node* y, key_from_value* key, basic_string* x, key_compare* comp, false_ A_6)
	{
		while (top != null)
		{
			// If the node's key is less than x, every key in its left subtree is smaller as well,
			// so the search moves right and y stays unchanged.
			if (Module1.basic_string_compare((basic_string*)top, x) < 0)
			{
				int right = *(int*)((byte*)top + 64);
				if (right == 0)
				{
					break;
				}
				// A stored link points 56 bytes into a node. Subtracting 56 gives the start of the
				// node, where its key string lies.
				top = (ordered_index_node*)(right - 56);
			}
			else
			{
				// At this point the node's key is not less than x. If x is also not less than that
				// key, the two keys are equal.
				if (Module1.basic_string_compare(x, (basic_string*)top) >= 0)
				{
					int rightLink = *(int*)((byte*)top + 64);
					ordered_index_node* rightChild = rightLink != 0 ? (ordered_index_node*)(rightLink - 56) : null;
					false_ upperTag = default(false_);
					// The upper bound is searched only in the right subtree, falling back to y,
					// the tightest greater node found so far.
					ordered_index_node* upper = Module1.ordered_index_upper_bound(rightChild, y, key, x, comp, upperTag);
					// The lower bound is searched only in the left subtree, falling back to top
					// itself, because top already matches x.
					int leftLink = *(int*)((byte*)top + 60);
					ordered_index_node* leftChild = leftLink != 0 ? (ordered_index_node*)(leftLink - 56) : null;
					false_ lowerTag = default(false_);
					*(ordered_index_node**)a = Module1.ordered_index_lower_bound(leftChild, top, key, x, comp, lowerTag);
					*(ordered_index_node**)((byte*)a + 4) = upper;
					return a;
				}
				// The node's key is greater than x, so this node bounds the range from above: it
				// is recorded in y and the search moves left.
				y = top;
				int left = *(int*)((byte*)top + 60);
				if (left == 0)
				{
					break;
				}
				top = (ordered_index_node*)(left - 56);
			}
		}
		*(ordered_index_node**)a = y;
		*(ordered_index_node**)((byte*)a + 4) = y;
		// If no equal key was found, both ends are set to y, which gives an empty range. Example:
		// root "b" with right child "d" and x="c". "b"<"c" moves right to "d"; "d">"c" sets y to
		// "d", and there is no left child, so the result is ("d","d").
		return a;
	}

	internal static unsafe dq* dfj(dq* A_0)
	{
		return A_0;
	}

	/// <summary>
	/// dfm, dfp and dfs each report equality when the first 32-bit words of their two arguments
	/// match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dfm(sk* a, sk* x)
	{
		return *(int*)a == *(int*)x;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dfp(sj* a, sj* x)
	{
		return *(int*)a == *(int*)x;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dfs(ru* a, ru* x)
	{
		return *(int*)a == *(int*)x;
	}

	/// <summary>
	/// Same scan-and-assign as try_lexical_convert for C strings. It always returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lexical_try_convert(sbyte** arg, basic_string* result)
	{
		sbyte* text = *arg;
		uint length;
		if (*text == 0)
		{
			length = 0U;
		}
		else
		{
			sbyte* end = text;
			do
			{
				end++;
			}
			while (*end != 0);
			length = (uint)(end - text);
		}
		Module1.basic_string_assign(result, text, length);
		return true;
	}

	internal static unsafe copy_map_entry* dfw(copy_map_entry* a)
	{
		return a;
	}

	internal unsafe static void sort(copy_map_entry* _First, copy_map_entry* _Last, less* _Pred)
	{
		// The element count is the byte distance shifted right by 3, because each entry is 8
		// bytes; for example, 40 bytes gives 5 entries.
		Module1._Sort_unchecked(_First, _Last, (int)(((byte*)_Last - (byte*)_First) >> 3), _Pred);
	}

	internal static unsafe copy_map_entry* dfy(copy_map_entry* a)
	{
		return a;
	}

	/// <summary>
	/// Binary search over 8-byte elements comparing the first 32-bit word as unsigned: returns the
	/// first element not less than _Val. For 5 elements with the target at index 3: half=2, index 2
	/// is less, _First moves to 3 and 5-1-2 leaves 2; half=1, index 4 is not less, 1 remains;
	/// half=0, index 3 is not less, 0 remains, so index 3 is returned.
	/// </summary>
	internal unsafe static copy_map_entry* lower_bound(copy_map_entry* _First, copy_map_entry* _Last, copy_map_entry* _Val, less* _Pred)
	{
		int count = (int)(((byte*)_Last - (byte*)_First) >> 3);
		if (0 < count)
		{
			// The key is the first 32-bit word, compared as unsigned. This matches less_call and
			// copy_map_entry_less.
			uint value = (uint)(*(int*)_Val);
			do
			{
				int half = count / 2;
				copy_map_entry* middle = (copy_map_entry*)((byte*)_First + half * 8);
				if ((uint)(*(int*)middle) < value)
				{
					_First = (copy_map_entry*)((byte*)middle + 8);
					// This equals count - half - 1: the middle element and everything before it
					// are dropped.
					count = -1 - half + count;
				}
				else
				{
					count = half;
				}
			}
			while (0 < count);
		}
		return _First;
	}

	/// <summary>
	/// Stores _Src into *_Dest and returns _Dest.
	/// </summary>
	internal static unsafe copy_map_entry** dga(copy_map_entry** _Dest, copy_map_entry* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal static unsafe final_node** dgc(final_node** A_0)
	{
		return A_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool try_lexical_convert(PTreeString* arg, basic_string* result)
	{
		// Delegates to lexical_try_convert with the same arguments.
		return Module1.lexical_try_convert(arg, result);
	}

	internal static unsafe basic_string* dgi(basic_string* t)
	{
		return t;
	}

	internal static unsafe basic_string* dgj(basic_string* t)
	{
		return t;
	}

	/// <summary>
	/// dgv, dgw and dgx only reinterpret the pointer as another type; no memory is changed.
	/// </summary>
	internal static unsafe dq* dgv(sj* a)
	{
		return (dq*)a;
	}

	internal static unsafe dq* dgw(sk* a)
	{
		return (dq*)a;
	}

	internal static unsafe dp* dgx(ru* a)
	{
		return (dp*)a;
	}

	/// <summary>
	/// Zeroes the first word, which ordered_index_link_point later uses for the side.
	/// </summary>
	internal static unsafe ordered_index.link_info* link_info_ctor(ordered_index.link_info* a)
	{
		*(int*)a = 0;
		return a;
	}

	/// <summary>
	/// The key is the pair's first member at offset 0, so its address is returned as is and nothing
	/// is copied.
	/// </summary>
	internal static unsafe basic_string* key_member_call(key_member* a, pair* x)
	{
		return (basic_string*)x;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ordered_index_link_point(ordered_index* a, basic_string* k, ordered_index.link_info* inf, ordered_non_unique_tag A_3)
	{
		// The header is found at a fixed offset before a. The word at offset 4 of the header is
		// the starting parent, which is kept when the tree is empty.
		byte* header = a != null ? (byte*)a - 9 : null;
		ordered_index_node* parent = *(ordered_index_node**)(header + 4);
		ordered_index_node* node = Module1.ordered_index_root(a);
		bool toLeft = true;
		while (node != null)
		{
			parent = node;
			// Equal keys do not compare less, so they go right. A new duplicate is therefore
			// placed after the existing equal keys.
			toLeft = Module1.basic_string_compare(k, (basic_string*)node) < 0;
			int child = toLeft ? *(int*)((byte*)node + 60) : *(int*)((byte*)node + 64);
			if (child == 0)
			{
				break;
			}
			node = (ordered_index_node*)(child - 56);
		}
		*(ordered_index_side*)inf = toLeft ? ordered_index_side.to_left : ordered_index_side.to_right;
		ordered_index_node* parentLinks = parent != null ? (ordered_index_node*)((byte*)parent + 56) : null;
		*(ordered_index_node**)((byte*)inf + 4) = parentLinks;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool key_compare_call(key_compare* a, basic_string* _Left, basic_string* _Right)
	{
		// A strict less-than on strings; equal strings give false.
		return Module1.basic_string_compare(_Left, _Right) < 0;
	}

	internal static unsafe sbyte* dhe(dk* a)
	{
		return *(sbyte**)a;
	}

	internal static unsafe dk* dhf(dk* a, sbyte* _Right)
	{
		*(sbyte**)a = _Right;
		return a;
	}

	internal static unsafe basic_string* basic_string_insert(basic_string* a, uint _Off, basic_string* _Right)
	{
		// Offset 0 with a count of uint.MaxValue inserts all of _Right at _Off.
		return Module1.basic_string_insert(a, _Off, _Right, 0U, uint.MaxValue);
	}

	internal static unsafe basic_string* basic_string_operator_append(basic_string* a, sbyte* _Ptr)
	{
		uint _Count;
		// The first byte is checked before the do-while for the same reason as in
		// try_lexical_convert. The measured length is then appended.
		if (*_Ptr == 0)
		{
			_Count = 0U;
		}
		else
		{
			sbyte* _End = _Ptr;
			do
			{
				_End++;
			}
			while (*_End != 0);
			_Count = (uint)(_End - _Ptr);
		}
		return Module1.basic_string_append(a, _Ptr, _Count);
	}

	/// <summary>
	/// Finds the lower bound of x, then keeps it only if its key is equal to x; otherwise the end
	/// node passed in as y is returned.
	/// </summary>
	internal unsafe static ordered_index_node* ordered_index_find(ordered_index_node* top, ordered_index_node* y, key_from_value* key, basic_string* x, key_compare* comp, false_ A_5)
	{
		ordered_index_node* end = y;
		if (top != null)
		{
			do
			{
				if (Module1.basic_string_compare((basic_string*)top, x) >= 0)
				{
					y = top;
					int left = *(int*)((byte*)top + 60);
					if (left == 0)
					{
						break;
					}
					top = (ordered_index_node*)(left - 56);
				}
				else
				{
					int right = *(int*)((byte*)top + 64);
					if (right == 0)
					{
						break;
					}
					top = (ordered_index_node*)(right - 56);
				}
			}
			while (top != null);
			// The y != end test comes first because the end node has no key to compare. Example:
			// keys "a" and "c" with x="b" give a lower bound of "c"; "b" >= "c" is false, so end
			// is returned.
			if (y != end && Module1.basic_string_compare(x, (basic_string*)y) >= 0)
			{
				return y;
			}
		}
		return end;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool dhl(sbyte* _Any_tag0, sbyte* _Val)
	{
		sbyte b = *_Val;
		int result;
		if (b >= -128 && b <= 127)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal static unsafe basic_string* dhm(basic_string* A_0)
	{
		return A_0;
	}

	internal static unsafe PTreeString* dhn(PTreeString* A_0)
	{
		return A_0;
	}

	/// <summary>
	/// Returns the first node whose key is not less than x. If there is none, y comes back
	/// unchanged.
	/// </summary>
	internal unsafe static ordered_index_node* ordered_index_lower_bound(ordered_index_node* top, ordered_index_node* y, key_from_value* key, basic_string* x, key_compare* comp, false_ A_5)
	{
		if (top != null)
		{
			do
			{
				if (Module1.basic_string_compare((basic_string*)top, x) >= 0)
				{
					y = top;
					int left = *(int*)((byte*)top + 60);
					if (left == 0)
					{
						break;
					}
					top = (ordered_index_node*)(left - 56);
				}
				else
				{
					int right = *(int*)((byte*)top + 64);
					if (right == 0)
					{
						break;
					}
					top = (ordered_index_node*)(right - 56);
				}
			}
			while (top != null);
		}
		return y;
	}

	/// <summary>
	/// Returns the first node whose key is strictly greater than x. If there is none, y comes back
	/// unchanged.
	/// </summary>
	internal unsafe static ordered_index_node* ordered_index_upper_bound(ordered_index_node* top, ordered_index_node* y, key_from_value* key, basic_string* x, key_compare* comp, false_ A_5)
	{
		if (top != null)
		{
			do
			{
				if (Module1.basic_string_compare(x, (basic_string*)top) < 0)
				{
					y = top;
					int left = *(int*)((byte*)top + 60);
					if (left == 0)
					{
						break;
					}
					top = (ordered_index_node*)(left - 56);
				}
				else
				{
					int right = *(int*)((byte*)top + 64);
					if (right == 0)
					{
						break;
					}
					top = (ordered_index_node*)(right - 56);
				}
			}
			while (top != null);
		}
		return y;
	}

	/// <summary>
	/// Layout: the first node pointer is at offset 0 and the second at offset 4. dhr below fills
	/// the same layout.
	/// </summary>
	internal static unsafe node_pair* node_pair_ctor(node_pair* a, ordered_index_node** _Val1, ordered_index_node** _Val2)
	{
		*(int*)a = *(int*)_Val1;
		*(int*)((byte*)a + 4) = *(int*)_Val2;
		return a;
	}

	internal static unsafe node_pair* dhr(node_pair* A_0, ordered_index_node** A_1, ordered_index_node** A_2)
	{
		*(int*)A_0 = *(int*)A_1;
		*(int*)((byte*)A_0 + 4) = *(int*)A_2;
		return A_0;
	}

	/// <summary>
	/// For vi, the line goes at offset 32, the file at 28 and the function at 24.
	/// </summary>
	internal static unsafe vi* set_info(vi* x, throw_line* y)
	{
		*(int*)((byte*)x + 32) = *(int*)y;
		return x;
	}

	internal static unsafe vi* set_info(vi* x, throw_file* y)
	{
		*(int*)((byte*)x + 28) = *(int*)y;
		return x;
	}

	internal static unsafe vi* set_info(vi* x, throw_function* y)
	{
		*(int*)((byte*)x + 24) = *(int*)y;
		return x;
	}

	internal static unsafe int distance(copy_map_entry* _First, copy_map_entry* _Last)
	{
		// Entries are 8 bytes each. For example, 24 bytes apart gives a distance of 3.
		return (int)(((byte*)_Last - (byte*)_First) >> 3);
	}

	/// <summary>
	/// Adds _Off * 8 to the pointer held as a 32-bit word, so a negative _Off moves backwards.
	/// </summary>
	internal static unsafe void advance(copy_map_entry** _Where, int _Off)
	{
		*(int*)_Where += _Off << 3;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool less_call(less* A_0, copy_map_entry* _Left, copy_map_entry* _Right)
	{
		// This is the ordering used by sort and lower_bound for copy-map entries: unsigned
		// comparison of the first word.
		return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
	}

	/// <summary>
	/// The overload is chosen by the argument's pointer type; the value itself is never read.
	/// </summary>
	internal static unsafe PTreeType PTreeType_of(basic_string* val)
	{
		return PTreeType.String;
	}

	internal static unsafe PTreeType PTreeType_of(int* val)
	{
		return PTreeType.Int;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool try_lexical_convert(basic_string_view* a, basic_string* str)
	{
		Module1.basic_string_assign(str, *(sbyte**)a, *(uint*)((byte*)a + 4));
		return true;
	}

	internal unsafe static void dij(tf* A_0, tf* A_1)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool operator_less(basic_string* _Left, basic_string* _Right)
	{
		return Module1.basic_string_compare(_Left, _Right) < 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool copy_map_entry_less(copy_map_entry* _Left, copy_map_entry* _Right)
	{
		return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool diz(vw* A_0, final_node** A_1, final_node** A_2)
	{
		// Compares the two stored node pointers as unsigned addresses.
		return (uint)(*(int*)A_1) < (uint)(*(int*)A_2);
	}

	/// <summary>
	/// Returns A_0 unchanged; the tag argument is ignored.
	/// </summary>
	internal unsafe static _Any_tag* _Any_tag_ctor(_Any_tag* A_0, true_type* A_1)
	{
		return A_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool djb(sbyte* _Any_tag0, sbyte* _Val)
	{
		sbyte b = *_Val;
		int result;
		if (b >= -128 && b <= 127)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool _Within_limits(sbyte* _Val, true_type _Any_tag0_1, true_type _Any_tag0_2, _Any_tag A_3)
	{
		sbyte b = *_Val;
		int result;
		if (b >= -128 && b <= 127)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal static unsafe ordered_index_node** djd(ordered_index_node** A_0)
	{
		return A_0;
	}

	internal static unsafe ordered_index_node** dje(ordered_index_node** A_0)
	{
		return A_0;
	}

	internal unsafe static int _Distance1(copy_map_entry* _First, copy_map_entry* _Last, random_access_iterator_tag A_2)
	{
		// Gives the same entry count as distance. The iterator tag only selects this overload.
		return (int)(((byte*)_Last - (byte*)_First) >> 3);
	}

	internal static unsafe void _Advance1(copy_map_entry** _Where, int _Off, random_access_iterator_tag A_2)
	{
		*(int*)_Where += _Off << 3;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool try_lexical_convert(basic_string* arg, basic_string* result)
	{
		// Copies arg into result. It always returns true.
		Module1.basic_string_assign(result, arg);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool try_lexical_convert(int* arg, basic_string* result)
	{
		// An int is converted by delegating to lexical_try_convert.
		return Module1.lexical_try_convert(arg, result);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lexical_istream_limited_src_operator_shl(lexical_istream_limited_src* a, int n)
	{
		// Forwards n to the signed-integer overload.
		return Module1.lexical_istream_limited_src_shl_signed(a, n);
	}

	internal static unsafe sbyte* lexical_istream_limited_src_cend(lexical_istream_limited_src* a)
	{
		// The end cursor is at offset 28 and the begin cursor at offset 24.
		return *(sbyte**)((byte*)a + 28);
	}

	internal static unsafe sbyte* lexical_istream_limited_src_cbegin(lexical_istream_limited_src* a)
	{
		return *(sbyte**)((byte*)a + 24);
	}

	/// <summary>
	/// Points begin at offset 1 and end at offset 22 of the object itself, so the range covers 21
	/// bytes inside it.
	/// </summary>
	internal static unsafe lexical_istream_limited_src* lexical_istream_limited_src_ctor(lexical_istream_limited_src* a)
	{
		*(sbyte**)((byte*)a + 24) = (sbyte*)a + 1;
		*(sbyte**)((byte*)a + 28) = (sbyte*)a + 22;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool djy(less* A_0, copy_map_entry* _Left, copy_map_entry* _Right)
	{
		return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
	}

	/// <summary>
	/// Layout: first entry pointer at offset 0, second at offset 4.
	/// </summary>
	internal static unsafe entry_pair* entry_pair_ctor(entry_pair* a, copy_map_entry** _Val1, copy_map_entry** _Val2)
	{
		*(int*)a = *(int*)_Val1;
		*(int*)((byte*)a + 4) = *(int*)_Val2;
		return a;
	}

	internal static unsafe copy_map_entry* dkb(copy_map_entry* A_0)
	{
		return A_0;
	}

	internal static unsafe copy_map_entry* _Copy_backward_memmove(copy_map_entry* _First, copy_map_entry* _Last, copy_map_entry* _Dest)
	{
		uint _N = (uint)((byte*)_Last - (byte*)_First);
		// The data is copied so that it ends at _Dest, and the start of that block is returned.
		// For example, 3 entries are 24 bytes, placed at _Dest-24. memmove copies correctly when
		// the source and destination overlap.
		return (copy_map_entry*)Module1.memmove((byte*)_Dest - (int)_N, _First, _N);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lexical_try_convert(basic_string* arg, basic_string* result)
	{
		Module1.basic_string_assign(result, arg);
		return true;
	}

	/// <summary>
	/// Sets the digit count and the write cursor that lcast_put_unsigned_convert moves backwards;
	/// 48 is the character '0', used for the fill character and the zero digit.
	/// </summary>
	internal static unsafe lcast_put_unsigned* lcast_put_unsigned_ctor(lcast_put_unsigned* a, uint n_param, sbyte* finish)
	{
		*(uint*)a = n_param;
		*(sbyte**)((byte*)a + 4) = finish;
		*(sbyte*)((byte*)a + 8) = 48;
		*(int*)((byte*)a + 12) = 48;
		return a;
	}

	/// <summary>
	/// lcast_put_unsigned_main_convert_iteration is called until it returns false, then the
	/// position the cursor reached is returned as the start of the text.
	/// </summary>
	internal unsafe static sbyte* lcast_put_unsigned_convert(lcast_put_unsigned* a)
	{
		while (Module1.lcast_put_unsigned_main_convert_iteration(a))
		{
		}
		return *(sbyte**)((byte*)a + 4);
	}

	internal static unsafe copy_map_entry** dko(copy_map_entry** A_0)
	{
		return A_0;
	}

	internal unsafe static _Trivially_copyable_ptr_iterator_tag* dkr(_Trivially_copyable_ptr_iterator_tag* A_0, copy_map_entry** A_1, copy_map_entry** A_2)
	{
		return A_0;
	}

	internal unsafe static copy_map_entry* _Copy_backward_unchecked(copy_map_entry* _First, copy_map_entry* _Last, copy_map_entry* _Dest, _Trivially_copyable_ptr_iterator_tag A_3)
	{
		uint _N = (uint)((byte*)_Last - (byte*)_First);
		// Same backward copy as _Copy_backward_memmove; the tag only selects this overload.
		return (copy_map_entry*)Module1.memmove((byte*)_Dest - (int)_N, _First, _N);
	}

	internal static uint lcast_to_unsigned(int value)
	{
		int magnitude;
		// Example: -42 gives 42. For int.MinValue in an unchecked context, -value wraps back to
		// int.MinValue, and the uint cast gives 2147483648, which is the true magnitude.
		if (value < 0)
		{
			magnitude = -value;
		}
		else
		{
			magnitude = value;
		}
		return (uint)magnitude;
	}

	internal unsafe static copy_map_entry* copy_backward(copy_map_entry* _First, copy_map_entry* _Last, copy_map_entry* _Dest)
	{
		uint _N = (uint)((byte*)_Last - (byte*)_First);
		return (copy_map_entry*)Module1.memmove((byte*)_Dest - (int)_N, _First, _N);
	}

	internal unsafe static void* memchr(void* _Pv, int _C, uint _N)
	{
		// Delegates to find_byte with the same pointer, byte value and length.
		return Module1.find_byte(_Pv, _C, _N);
	}

	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint hr;
		// Zero, and values whose top bit is set, pass through unchanged. Any other code keeps its
		// low 16 bits and is combined with the Win32 facility and the error severity; for example,
		// 5 becomes 0x80070005.
		if ((int)x <= 0)
		{
			hr = x;
		}
		else
		{
			hr = (x & 65535U) | 2147942400U;
		}
		return (int)hr;
	}

	internal unsafe static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		// Wraps both the exception that stopped the module from loading and the one raised
		// afterwards, so neither is lost.
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		// Adds handler to the list that runs when the module is uninitialized.
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}
}
