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
	internal static unsafe tx* dbt(tx* x, gz* y)
	{
		*(int*)((byte*)x + 28) = *(int*)y;
		return x;
	}

	internal static unsafe tx* dbt(tx* x, gy* y)
	{
		*(int*)((byte*)x + 24) = *(int*)y;
		return x;
	}

	internal static unsafe md* dbv(md* A_0)
	{
		return A_0;
	}

	internal static unsafe void dbx(PTreeString* left, PTreeString* right)
	{
		Module1.dfi(left, right);
	}

	internal static unsafe void** dby(void** A_0)
	{
		return A_0;
	}

	internal static unsafe ug* dbz(ug* a, sp* top, sp* y, tu* key, basic_string* x, tv* comp)
	{
		en tag = default(en);
		Module1.dbz(a, top, y, key, x, comp, tag);
		return a;
	}

	internal static unsafe ds* dcc(ds* v)
	{
		return v;
	}

	internal static void dcd()
	{
	}

	/// <summary>
	/// Iterators compare equal when their first 32-bit word, the node pointer, is the same.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dce(ds.assoc_iterator* f1, ds.assoc_iterator* f2, ec A_2)
	{
		return *(int*)f1 == *(int*)f2;
	}

	internal static unsafe basic_string* dcf(basic_string* A_0)
	{
		return A_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dci(ds.const_assoc_iterator* f1, ds.const_assoc_iterator* f2, ec A_2)
	{
		return *(int*)f1 == *(int*)f2;
	}

	internal static unsafe tw* dcm(tw* x, ha* y)
	{
		*(int*)((byte*)x + 80) = *(int*)y;
		return x;
	}

	internal static unsafe tw* dcm(tw* x, gz* y)
	{
		*(int*)((byte*)x + 76) = *(int*)y;
		return x;
	}

	internal static unsafe tw* dcm(tw* x, gy* y)
	{
		*(int*)((byte*)x + 72) = *(int*)y;
		return x;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dco(ds.const_iterator* f1, ds.const_iterator* f2, ec A_2)
	{
		return *(int*)f1 == *(int*)f2;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dcp(sbyte** arg, basic_string* result)
	{
		sbyte* b = *arg;
		uint s;
		if (*b == 0)
		{
			s = 0U;
		}
		else
		{
			sbyte* i = b;
			do
			{
				i++;
			}
			while (*i != 0);
			s = (uint)(i - b);
		}
		Module1.basic_string_assign(result, b, s);
		return true;
	}

	internal static unsafe void dcv(nv* a, char** _Ptr)
	{
	}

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

	internal static unsafe sm* dda(sm** p, ec A_1)
	{
		return *p;
	}

	internal static unsafe sv* ddb(sv** p, ec A_1)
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

	internal static unsafe ss* ddf(ss** p, ec A_1)
	{
		return *p;
	}

	internal static unsafe sv* dag(sv** p, en A_1)
	{
		return *p;
	}

	internal static unsafe tf* ddh(tf** p, ec A_1)
	{
		return *p;
	}

	/// <summary>
	/// Delegates the insert; if the returned node equals the one passed in x, that node was linked
	/// into the index, and del is called with it before the result is returned.
	/// </summary>
	internal static unsafe sm* ddi(rx* a, hq* v, sm** x, lvalue_tag variant)
	{
		sm* result = Module1.dgb((rw*)a, v, x, variant);
		uint inserted = (uint)(*(int*)x);
		if (result == (sm*)inserted)
		{
			Module1.del(a, inserted);
		}
		return result;
	}

	/// <summary>
	/// Lays out an (iterator, bool) pair: a 4-byte pointer followed by a flag byte at offset 4.
	/// </summary>
	internal static unsafe sx* ddj(sx* a, sm** _Val1, bool* _Val2)
	{
		*(int*)a = *(int*)_Val1;
		*((byte*)a + 4) = *(byte*)_Val2;
		return a;
	}

	internal static unsafe en* ddk(en* p)
	{
		return p;
	}

	internal static unsafe ec* ddl(ec* p)
	{
		return p;
	}

	/// <summary>
	/// Copies the string part first, then the 32-bit field at offset 24 that follows it.
	/// </summary>
	internal static unsafe PTreeString* drn(PTreeString* a, PTreeString* A_0)
	{
		Module1.basic_string_assign((basic_string*)a, (basic_string*)A_0);
		*(int*)((byte*)a + 24) = *(int*)((byte*)A_0 + 24);
		return a;
	}

	internal static unsafe ds* ddy(ux* a)
	{
		return *(ds**)a;
	}

	internal static unsafe ux* ddz(ux* a, ds* v)
	{
		*(ds**)a = v;
		return a;
	}

	internal static unsafe ds* dea(ds* v, int A_1)
	{
		return v;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool den(hk* a)
	{
		return *(byte*)a != 0;
	}

	internal static unsafe PTreeString* deo(hk* a)
	{
		return (PTreeString*)((byte*)a + 4);
	}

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

	internal static unsafe basic_stringbuf* basic_ostringstream_rdbuf(basic_ostringstream* a)
	{
		return (basic_stringbuf*)((byte*)a + 4);
	}

	/// <summary>
	/// The flag byte is cleared before dsu stores the value, so the optional is marked empty until
	/// then.
	/// </summary>
	internal static unsafe qy* dsr(qy* a, basic_string* val)
	{
		*(sbyte*)a = 0;
		Module1.dsu((rn*)a, val);
		return a;
	}

	internal static unsafe qy* ctq(qy* a, none_t none_)
	{
		*(sbyte*)a = 0;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dex(hk* a)
	{
		return *(byte*)a == 0;
	}

	internal static unsafe PTreeString* dey(hk* a)
	{
		return (PTreeString*)((byte*)a + 4);
	}

	internal static unsafe rn* dss(rn* a, basic_string* val)
	{
		*(sbyte*)a = 0;
		Module1.dsu(a, val);
		return a;
	}

	internal static unsafe rn* cug(rn* a, none_t A_0)
	{
		*(sbyte*)a = 0;
		return a;
	}

	internal static unsafe PTreeString* dez(kn* a)
	{
		return (PTreeString*)((byte*)a + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dfa(kn* a)
	{
		return *(byte*)a != 0;
	}

	internal static unsafe sbyte* _Find_unchecked(sbyte* _First, sbyte* _Last, sbyte* _Val)
	{
		true_type tag = default(true_type);
		return Module1._Find_unchecked1(_First, _Last, _Val, tag);
	}

	internal static unsafe sp* dfc(sp* top, sp* y, tu* key, basic_string* x, tv* comp)
	{
		en tag = default(en);
		return Module1.dfc(top, y, key, x, comp, tag);
	}

	internal static unsafe ni* dfh(ni* a, md* _Right)
	{
		return a;
	}

	/// <summary>
	/// Ordered-index equal_range over nodes whose links sit at node+60 (left) and node+64 (right),
	/// each pointing 56 bytes into the next node, hence the -56 to recover the node start. Writes
	/// the pair (lower, upper) into a; if no node compares equal, both halves are y.
	/// </summary>
	internal static unsafe ug* dbz(ug* a, sp* top, sp* y, tu* key, basic_string* x, tv* comp, en A_6)
	{
		while (top != null)
		{
			if (Module1.basic_string_compare((basic_string*)top, x) < 0)
			{
				int num = *(int*)((byte*)top + 64);
				if (num == 0)
				{
					break;
				}
				top = (sp*)(num - 56);
			}
			else
			{
				// Here top is not less than x; if x is also not less than top, top is equal to x,
				// so the range is split into a lower-bound search of the left subtree and an
				// upper-bound search of the right subtree.
				if (Module1.basic_string_compare(x, (basic_string*)top) >= 0)
				{
					int num3 = *(int*)((byte*)top + 64);
					sp* value = num3 != 0 ? (sp*)(num3 - 56) : null;
					en upperTag = default(en);
					sp* upper = Module1.dhp(value, y, key, x, comp, upperTag);
					int num4 = *(int*)((byte*)top + 60);
					sp* value2 = num4 != 0 ? (sp*)(num4 - 56) : null;
					en lowerTag = default(en);
					*(sp**)a = Module1.dho(value2, top, key, x, comp, lowerTag);
					*(sp**)((byte*)a + 4) = upper;
					return a;
				}
				y = top;
				int num2 = *(int*)((byte*)top + 60);
				if (num2 == 0)
				{
					break;
				}
				top = (sp*)(num2 - 56);
			}
		}
		*(sp**)a = y;
		*(sp**)((byte*)a + 4) = y;
		return a;
	}

	internal static unsafe dq* dfj(dq* A_0)
	{
		return A_0;
	}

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

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dft(sbyte** arg, basic_string* result)
	{
		sbyte* b = *arg;
		uint s;
		if (*b == 0)
		{
			s = 0U;
		}
		else
		{
			sbyte* i = b;
			do
			{
				i++;
			}
			while (*i != 0);
			s = (uint)(i - b);
		}
		Module1.basic_string_assign(result, b, s);
		return true;
	}

	internal static unsafe sv* dfw(sv* a)
	{
		return a;
	}

	internal unsafe static void dfx(sv* f, sv* _Last, em* _Pred)
	{
		// The byte distance shifted right by 3 gives an element count, since each element is 8
		// bytes.
		Module1.dhz(f, _Last, (int)(((byte*)_Last - (byte*)f) >> 3), _Pred);
	}

	internal static unsafe sv* dfy(sv* a)
	{
		return a;
	}

	/// <summary>
	/// Binary search over 8-byte elements comparing the first 32-bit word as unsigned: returns the
	/// first element not less than _Val. For 5 elements with the target at index 3: half=2, index 2
	/// is less, f moves to 3 and 5-1-2 leaves 2; half=1, index 4 is not less, 1 remains; half=0,
	/// index 3 is not less, 0 remains, so index 3 is returned.
	/// </summary>
	internal unsafe static sv* dfz(sv* f, sv* _Last, sv* _Val, em* _Pred)
	{
		int num = (int)(((byte*)_Last - (byte*)f) >> 3);
		if (0 < num)
		{
			uint num2 = (uint)(*(int*)_Val);
			do
			{
				int num3 = num / 2;
				sv* ptr = (sv*)((byte*)f + num3 * 8);
				if ((uint)(*(int*)ptr) < num2)
				{
					f = (sv*)((byte*)ptr + 8);
					num = -1 - num3 + num;
				}
				else
				{
					num = num3;
				}
			}
			while (0 < num);
		}
		return f;
	}

	internal static unsafe sv** dga(sv** _Dest, sv* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal static unsafe sm** dgc(sm** A_0)
	{
		return A_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dgg(PTreeString* arg, basic_string* result)
	{
		return Module1.dgp(arg, result);
	}

	internal static unsafe basic_string* dgi(basic_string* t)
	{
		return t;
	}

	internal static unsafe basic_string* dgj(basic_string* t)
	{
		return t;
	}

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

	internal static unsafe rw.link_info* dgy(rw.link_info* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal static unsafe basic_string* dgz(vn* a, hq* x)
	{
		return (basic_string*)x;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool dhb(rw* a, basic_string* k, rw.link_info* inf, ordered_non_unique_tag A_3)
	{
		// The header is taken at 9 bytes before the index pointer; a null index gives a null
		// header, which is then dereferenced.
		byte* header = a != null ? (byte*)a - 9 : null;
		sp* ptr = *(sp**)(header + 4);
		sp* ptr2 = Module1.cwe(a);
		bool toLeft = true;
		while (ptr2 != null)
		{
			ptr = ptr2;
			toLeft = Module1.basic_string_compare(k, (basic_string*)ptr2) < 0;
			int child = toLeft ? *(int*)((byte*)ptr2 + 60) : *(int*)((byte*)ptr2 + 64);
			if (child == 0)
			{
				break;
			}
			ptr2 = (sp*)(child - 56);
		}
		*(ordered_index_side*)inf = toLeft ? ordered_index_side.to_left : ordered_index_side.to_right;
		sp* ptr4 = ptr != null ? (sp*)((byte*)ptr + 56) : null;
		*(sp**)((byte*)inf + 4) = ptr4;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dhd(tv* a, basic_string* _Left, basic_string* _Right)
	{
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
		return Module1.basic_string_insert(a, _Off, _Right, 0U, uint.MaxValue);
	}

	internal static unsafe basic_string* basic_string_operator_append(basic_string* a, sbyte* _Ptr)
	{
		uint _Count;
		if (*_Ptr == 0)
		{
			_Count = 0U;
		}
		else
		{
			sbyte* i = _Ptr;
			do
			{
				i++;
			}
			while (*i != 0);
			_Count = (uint)(i - _Ptr);
		}
		return Module1.basic_string_append(a, _Ptr, _Count);
	}

	/// <summary>
	/// Lower-bound search that returns y unchanged unless the found node compares equal to x, so it
	/// acts as a find: the caller's end marker means "no match".
	/// </summary>
	internal unsafe static sp* dfc(sp* top, sp* y, tu* key, basic_string* x, tv* comp, en A_5)
	{
		sp* ptr = y;
		if (top != null)
		{
			do
			{
				if (Module1.basic_string_compare((basic_string*)top, x) >= 0)
				{
					y = top;
					int num = *(int*)((byte*)top + 60);
					if (num == 0)
					{
						break;
					}
					top = (sp*)(num - 56);
				}
				else
				{
					int num2 = *(int*)((byte*)top + 64);
					if (num2 == 0)
					{
						break;
					}
					top = (sp*)(num2 - 56);
				}
			}
			while (top != null);
			// y moved only if some node was not less than x; the second compare confirms equality,
			// since the first loop alone yields the first node not less than x.
			if (y != ptr && Module1.basic_string_compare(x, (basic_string*)y) >= 0)
			{
				return y;
			}
		}
		return ptr;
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
	/// Lower bound: the last node visited that is not less than x, or the incoming y when every
	/// node is less.
	/// </summary>
	internal unsafe static sp* dho(sp* top, sp* y, tu* key, basic_string* x, tv* comp, en A_5)
	{
		if (top != null)
		{
			do
			{
				if (Module1.basic_string_compare((basic_string*)top, x) >= 0)
				{
					y = top;
					int num = *(int*)((byte*)top + 60);
					if (num == 0)
					{
						break;
					}
					top = (sp*)(num - 56);
				}
				else
				{
					int num2 = *(int*)((byte*)top + 64);
					if (num2 == 0)
					{
						break;
					}
					top = (sp*)(num2 - 56);
				}
			}
			while (top != null);
		}
		return y;
	}

	/// <summary>
	/// Upper bound: the last node visited that x is strictly less than, or the incoming y when none
	/// is greater.
	/// </summary>
	internal unsafe static sp* dhp(sp* top, sp* y, tu* key, basic_string* x, tv* comp, en A_5)
	{
		if (top != null)
		{
			do
			{
				if (Module1.basic_string_compare(x, (basic_string*)top) < 0)
				{
					y = top;
					int num = *(int*)((byte*)top + 60);
					if (num == 0)
					{
						break;
					}
					top = (sp*)(num - 56);
				}
				else
				{
					int num2 = *(int*)((byte*)top + 64);
					if (num2 == 0)
					{
						break;
					}
					top = (sp*)(num2 - 56);
				}
			}
			while (top != null);
		}
		return y;
	}

	internal static unsafe ug* dhq(ug* A_0, sp** A_1, sp** A_2)
	{
		*(int*)A_0 = *(int*)A_1;
		*(int*)((byte*)A_0 + 4) = *(int*)A_2;
		return A_0;
	}

	internal static unsafe ug* dhr(ug* A_0, sp** A_1, sp** A_2)
	{
		*(int*)A_0 = *(int*)A_1;
		*(int*)((byte*)A_0 + 4) = *(int*)A_2;
		return A_0;
	}

	internal static unsafe vi* dhv(vi* x, ha* y)
	{
		*(int*)((byte*)x + 32) = *(int*)y;
		return x;
	}

	internal static unsafe vi* dhv(vi* x, gz* y)
	{
		*(int*)((byte*)x + 28) = *(int*)y;
		return x;
	}

	internal static unsafe vi* dhv(vi* x, gy* y)
	{
		*(int*)((byte*)x + 24) = *(int*)y;
		return x;
	}

	internal static unsafe int dia(sv* _First, sv* _Last)
	{
		return (int)(((byte*)_Last - (byte*)_First) >> 3);
	}

	internal static unsafe void dib(sv** _Where, int _Off)
	{
		*(int*)_Where += _Off << 3;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool dic(em* A_0, sv* _Left, sv* _Right)
	{
		return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
	}

	internal static unsafe PTreeType dif(basic_string* val)
	{
		return PTreeType.String;
	}

	internal static unsafe PTreeType dih(int* val)
	{
		return PTreeType.Int;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dii(basic_string_view* a, basic_string* str)
	{
		Module1.basic_string_assign(str, *(sbyte**)a, *(uint*)((byte*)a + 4));
		return true;
	}

	internal unsafe static void dij(tf* A_0, tf* A_1)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool dik(basic_string* _Left, basic_string* _Right)
	{
		return Module1.basic_string_compare(_Left, _Right) < 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool diw(sv* A_0, sv* A_1)
	{
		return (uint)(*(int*)A_0) < (uint)(*(int*)A_1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool diz(vw* A_0, sm** A_1, sm** A_2)
	{
		return (uint)(*(int*)A_1) < (uint)(*(int*)A_2);
	}

	internal unsafe static _Any_tag* dja(_Any_tag* A_0, true_type* A_1)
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
	internal unsafe static bool djc(sbyte* _Val, true_type _Any_tag0_1, true_type _Any_tag0_2, _Any_tag A_3)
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

	internal static unsafe sp** djd(sp** A_0)
	{
		return A_0;
	}

	internal static unsafe sp** dje(sp** A_0)
	{
		return A_0;
	}

	internal unsafe static int djl(sv* f, sv* _Last, random_access_iterator_tag A_2)
	{
		return (int)(((byte*)_Last - (byte*)f) >> 3);
	}

	internal static unsafe void djm(sv** _Where, int _Off, random_access_iterator_tag A_2)
	{
		*(int*)_Where += _Off << 3;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool djn(basic_string* arg, basic_string* result)
	{
		Module1.basic_string_assign(result, arg);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool djp(int* arg, basic_string* result)
	{
		return Module1.djs(arg, result);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool djt(we* a, int n)
	{
		return Module1.dkh(a, n);
	}

	internal static unsafe sbyte* dju(we* a)
	{
		return *(sbyte**)((byte*)a + 28);
	}

	internal static unsafe sbyte* djv(we* a)
	{
		return *(sbyte**)((byte*)a + 24);
	}

	/// <summary>
	/// The begin and end pointers at 24 and 28 point into the object itself, at bytes 1 and 22,
	/// giving a 21-byte inline buffer.
	/// </summary>
	internal static unsafe we* djw(we* a)
	{
		*(sbyte**)((byte*)a + 24) = (sbyte*)a + 1;
		*(sbyte**)((byte*)a + 28) = (sbyte*)a + 22;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool djy(em* A_0, sv* _Left, sv* _Right)
	{
		return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
	}

	internal static unsafe vy* dka(vy* A_0, sv** A_1, sv** A_2)
	{
		*(int*)A_0 = *(int*)A_1;
		*(int*)((byte*)A_0 + 4) = *(int*)A_2;
		return A_0;
	}

	internal static unsafe sv* dkb(sv* A_0)
	{
		return A_0;
	}

	/// <summary>
	/// Backward copy: the block [_First, _Last) is placed so that it ends at _Dest, and the start
	/// of the copy is returned. memmove is used because source and destination may overlap.
	/// </summary>
	internal static unsafe sv* dke(sv* _First, sv* _Last, sv* _Dest)
	{
		uint _N = (uint)((byte*)_Last - (byte*)_First);
		return (sv*)Module1.memmove((void*)((byte*)_Dest - (int)_N), (void*)_First, _N);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dkf(basic_string* arg, basic_string* result)
	{
		Module1.basic_string_assign(result, arg);
		return true;
	}

	/// <summary>
	/// Sets the digit count and the write cursor that dkk moves backwards; 48 is the character '0',
	/// used for the fill character and the zero digit.
	/// </summary>
	internal static unsafe wj* dkj(wj* a, uint n_param, sbyte* finish)
	{
		*(uint*)a = n_param;
		*(sbyte**)((byte*)a + 4) = finish;
		*(sbyte*)((byte*)a + 8) = 48;
		*(int*)((byte*)a + 12) = 48;
		return a;
	}

	/// <summary>
	/// dkl is called until it returns false, then the position the cursor reached is returned as
	/// the start of the text.
	/// </summary>
	internal unsafe static sbyte* dkk(wj* a)
	{
		while (Module1.dkl(a))
		{
		}
		return *(sbyte**)((byte*)a + 4);
	}

	internal static unsafe sv** dko(sv** A_0)
	{
		return A_0;
	}

	internal unsafe static _Trivially_copyable_ptr_iterator_tag* dkr(_Trivially_copyable_ptr_iterator_tag* A_0, sv** A_1, sv** A_2)
	{
		return A_0;
	}

	internal unsafe static sv* dks(sv* f, sv* _Last, sv* _Dest, _Trivially_copyable_ptr_iterator_tag A_3)
	{
		uint _N = (uint)((byte*)_Last - (byte*)f);
		return (sv*)Module1.memmove((void*)((byte*)_Dest - (int)_N), (void*)f, _N);
	}

	/// <summary>
	/// Absolute value as unsigned; int.MinValue negates to itself, and the cast then gives
	/// 2147483648 as intended.
	/// </summary>
	internal static uint dkt(int value)
	{
		int num;
		if (value < 0)
		{
			num = -value;
		}
		else
		{
			num = value;
		}
		return (uint)num;
	}

	internal unsafe static sv* dku(sv* _First, sv* _Last, sv* _Dest)
	{
		uint _N = (uint)((byte*)_Last - (byte*)_First);
		return (sv*)Module1.memmove((void*)((byte*)_Dest - (int)_N), (void*)_First, _N);
	}

	internal unsafe static void* memchr(void* _Pv, int _C, uint _N)
	{
		return Module1.find_byte(_Pv, _C, _N);
	}

	/// <summary>
	/// Non-positive inputs, including 0 for success, pass through unchanged. Otherwise the low 16
	/// bits are kept and the failure bit plus the Win32 facility are set, so 5 becomes 0x80070005.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint num;
		if ((int)x <= 0)
		{
			num = x;
		}
		else
		{
			num = (x & 65535U) | 2147942400U;
		}
		return (int)num;
	}

	/// <summary>
	/// Thrown when cleanup after a module load failure fails too; both exceptions are kept so
	/// neither is lost.
	/// </summary>
	internal unsafe static void dmg(Exception innerException, Exception nestedException)
	{
		throw new i.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void dmh(string errorMessage)
	{
		throw new i.ModuleLoadException(errorMessage);
	}

	internal static void dmh(string errorMessage, Exception innerException)
	{
		throw new i.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// The handler is registered to run when the module is uninitialized.
	/// </summary>
	internal static void dmi(EventHandler handler)
	{
		i.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}
}
