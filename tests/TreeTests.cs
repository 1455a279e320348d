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
        Module1.bzc(empty);
        Assert.Equal("{}", Json(empty, false));

        PTree* tree = Tree("root");
        Add(tree, "b", "1");
        PTree* nested = Add(tree, "a", "2");
        Add(nested, "x", "3");
        Add(tree, "b", "4");
        PTree* copy = (PTree*)Alloc(32);
        Module1.bzc(copy, tree);
        Add(nested, "y", "5");
        Module1.basic_string_operator_assign((basic_string*)tree, C("changed"));
        Assert.Equal("root", Text((basic_string*)copy));
        Assert.Equal("{\"b\":\"1\",\"a\":{\"x\":\"3\"},\"b\":\"4\"}", Json(copy, false));

        Module1.bze(copy, empty);
        Assert.Equal("root", Text((basic_string*)empty));
        Assert.Equal("{}", Json(copy, false));
        Assert.Equal("{\"b\":\"1\",\"a\":{\"x\":\"3\"},\"b\":\"4\"}", Json(empty, false));
        Module1.bzh(empty);
        Module1.bzh(copy);
        Module1.bzh(tree);
    }

    [Fact]
    public void LooksChildrenUpByKey()
    {
        PTree* tree = Tree("");
        foreach (string key in new[] { "a", "b", "c" })
        {
            Add(tree, key, key == "b" ? "first" : key);
        }
        Add(tree, "b", "second");
        byte* container = (byte*)*(int*)((byte*)tree + 28);
        sp* root = Module1.cwe((rw*)(container + 9));
        sp* end = *(sp**)(container + 4);

        sp* found = Module1.dfc(root, end, null, Str("c"), null);
        Assert.Equal("c", Text((basic_string*)found));
        Assert.True(Module1.dfc(root, end, null, Str("bb"), null) == end);

        ug range;
        Module1.dbz(&range, root, end, null, Str("b"), null);
        Assert.Equal("first", Text((basic_string*)(*(byte**)&range + 24)));
        Assert.Equal("c", Text(*(basic_string**)((byte*)&range + 4)));
        Module1.dbz(&range, root, end, null, Str("d"), null);
        Assert.True(*(sp**)&range == end && *(sp**)((byte*)&range + 4) == end);
        Assert.Equal("c", Text((basic_string*)Module1.dho(root, end, null, Str("bb"), null, default)));
        Assert.True(Module1.dhp(root, end, null, Str("c"), null, default) == end);
    }

    [Fact]
    public void SortsSearchesAndCopiesCopyMapEntries()
    {
        uint[] entries = { 0x80000000u, 1, 5, 2, 0xFFFFFFFFu, 3, 4, 4 };
        fixed (uint* first = entries)
        {
            Module1.dfx((sv*)first, (sv*)(first + 8), null);
            Assert.Equal(new uint[] { 4, 4, 5, 2, 0x80000000u, 1, 0xFFFFFFFFu, 3 }, entries);
            uint value = 0x80000000u;
            Assert.True(Module1.dfz((sv*)first, (sv*)(first + 8), (sv*)&value, null) == (sv*)(first + 4));

            Assert.True(Module1.dke((sv*)first, (sv*)(first + 4), (sv*)(first + 6)) == (sv*)(first + 2));
            Assert.Equal(new uint[] { 4, 4, 4, 4, 5, 2, 0xFFFFFFFFu, 3 }, entries);
            Assert.True(Module1.dks((sv*)(first + 4), (sv*)(first + 8), (sv*)(first + 4), default) == (sv*)first);
            Assert.True(Module1.dku((sv*)first, (sv*)(first + 2), (sv*)(first + 8)) == (sv*)(first + 6));
            Assert.Equal(new uint[] { 5, 2, 0xFFFFFFFFu, 3, 5, 2, 5, 2 }, entries);
        }
    }
}
