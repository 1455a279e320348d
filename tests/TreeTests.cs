/*
 * Checks tree construction, deep copy, swap and destruction through JSON output, then the ordered
 * key index that holds a tree's children, then the sort, search and backward-copy routines over
 * copy-map entries. The index test reads the child container and its header fields at raw offsets
 * from the tree, so it depends on the layout those offsets describe.
 */
using boost.multi_index.detail;
using std;
using Xunit;
using static Native;

public unsafe class TreeTests
{
    [Fact]
    public void BuildsCopiesSwapsAndDestroysTrees()
    {
        PTree* empty = (PTree*)Alloc(32);
        Module1.PTree_ctor(empty);
        Assert.Equal("{}", Json(empty, false));

        PTree* tree = Tree("root");
        // The two "b" children are both kept, and JSON output follows insertion order, not key
        // order.
        Add(tree, "b", "1");
        PTree* nested = Add(tree, "a", "2");
        Add(nested, "x", "3");
        Add(tree, "b", "4");
        PTree* copy = (PTree*)Alloc(32);
        // Children and root data are changed after the copy and none of it shows in the copy, so
        // the copy is deep.
        Module1.PTree_ctor(copy, tree);
        Add(nested, "y", "5");
        Module1.basic_string_operator_assign((basic_string*)tree, C("changed"));
        Assert.Equal("root", Text((basic_string*)copy));
        Assert.Equal("{\"b\":\"1\",\"a\":{\"x\":\"3\"},\"b\":\"4\"}", Json(copy, false));

        // Swap exchanges both the data and the children of the two trees.
        Module1.PTree_swap(copy, empty);
        Assert.Equal("root", Text((basic_string*)empty));
        Assert.Equal("{}", Json(copy, false));
        Assert.Equal("{\"b\":\"1\",\"a\":{\"x\":\"3\"},\"b\":\"4\"}", Json(empty, false));
        Module1.PTree_dtor(empty);
        Module1.PTree_dtor(copy);
        Module1.PTree_dtor(tree);
    }

    [Fact]
    public void LooksChildrenUpByKey()
    {
        PTree* tree = Tree("");
        foreach (string key in new[] { "a", "b", "c" })
        {
            // "b" gets "first" here and a second "b" with "second" follows, so the index holds two
            // equal keys.
            Add(tree, key, key == "b" ? "first" : key);
        }
        Add(tree, "b", "second");
        // The child container's address sits 28 bytes into the tree; its index header is 9 bytes
        // in and its end node pointer 4 bytes in.
        byte* container = (byte*)*(int*)((byte*)tree + 28);
        ordered_index_node* root = Module1.ordered_index_root((ordered_index*)(container + 9));
        ordered_index_node* end = *(ordered_index_node**)(container + 4);

        ordered_index_node* found = Module1.ordered_index_find(root, end, null, Str("c"), null);
        Assert.Equal("c", Text((basic_string*)found));
        // A key that is absent gives the end node.
        Assert.True(Module1.ordered_index_find(root, end, null, Str("bb"), null) == end);

        node_pair range;
        // The range for "b" starts at the node holding "first", whose data lies 24 bytes past the
        // node, and ends at "c", the first greater key.
        Module1.ordered_index_equal_range(&range, root, end, null, Str("b"), null);
        Assert.Equal("first", Text((basic_string*)(*(byte**)&range + 24)));
        Assert.Equal("c", Text(*(basic_string**)((byte*)&range + 4)));
        // "d" is greater than every key, so both ends of the range are end.
        Module1.ordered_index_equal_range(&range, root, end, null, Str("d"), null);
        Assert.True(*(ordered_index_node**)&range == end && *(ordered_index_node**)((byte*)&range + 4) == end);
        // "c" is the first key not less than "bb"; no key is greater than "c", so its upper bound
        // is end.
        Assert.Equal("c", Text((basic_string*)Module1.ordered_index_lower_bound(root, end, null, Str("bb"), null, default)));
        Assert.True(Module1.ordered_index_upper_bound(root, end, null, Str("c"), null, default) == end);
    }

    [Fact]
    public void SortsSearchesAndCopiesCopyMapEntries()
    {
        // The entries are four pairs; the sort orders them by their first value as unsigned,
        // giving 4, 5, 0x80000000, 0xFFFFFFFF.
        uint[] entries = { 0x80000000u, 1, 5, 2, 0xFFFFFFFFu, 3, 4, 4 };
        fixed (uint* first = entries)
        {
            Module1.sort((copy_map_entry*)first, (copy_map_entry*)(first + 8), null);
            Assert.Equal(new uint[] { 4, 4, 5, 2, 0x80000000u, 1, 0xFFFFFFFFu, 3 }, entries);
            uint value = 0x80000000u;
            // 0x80000000 is found at the third pair, element index 4.
            Assert.True(Module1.lower_bound((copy_map_entry*)first, (copy_map_entry*)(first + 8), (copy_map_entry*)&value, null) == (copy_map_entry*)(first + 4));

            // Copies elements 0 to 3 (4,4,5,2) into the overlapping elements 2 to 5, working back
            // to front, and returns the new start, first + 2.
            Assert.True(Module1._Copy_backward_memmove((copy_map_entry*)first, (copy_map_entry*)(first + 4), (copy_map_entry*)(first + 6)) == (copy_map_entry*)(first + 2));
            Assert.Equal(new uint[] { 4, 4, 4, 4, 5, 2, 0xFFFFFFFFu, 3 }, entries);
            // Copies elements 4 to 7 (5,2,0xFFFFFFFF,3) onto elements 0 to 3 and returns first.
            Assert.True(Module1._Copy_backward_unchecked((copy_map_entry*)(first + 4), (copy_map_entry*)(first + 8), (copy_map_entry*)(first + 4), default) == (copy_map_entry*)first);
            // Copies the pair 5,2 into the last two elements and returns first + 6.
            Assert.True(Module1.copy_backward((copy_map_entry*)first, (copy_map_entry*)(first + 2), (copy_map_entry*)(first + 8)) == (copy_map_entry*)(first + 6));
            Assert.Equal(new uint[] { 5, 2, 0xFFFFFFFFu, 3, 5, 2, 5, 2 }, entries);
        }
    }
}
