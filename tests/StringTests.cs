using boost;
using boost.optional_detail;
using std;
using Xunit;
using static Native;

public unsafe class StringTests
{
    [Fact]
    public void EditsAStringPastTheInlineLimitAndBack()
    {
        basic_string* s = Str("hello");
        Assert.True(Module1.basic_string_operator_assign(s, s) == s);
        Assert.Equal("hello", Text(s));
        Module1.basic_string_operator_append(s, C(" big"));
        Module1.basic_string_operator_append(s, (sbyte)'!');
        Module1.basic_string_append(s, C(" world"));
        Assert.Equal("hello big! world", Text(s));
        Module1.basic_string_append(s, s);
        Assert.Equal("hello big! worldhello big! world", Text(s));
        Module1.basic_string_insert(s, 5, Str(","));
        Assert.StartsWith("hello, big!", Text(s));
        Module1.basic_string_resize(s, 3);
        Assert.Equal("hel", Text(s));
        Module1.basic_string_resize(s, 5);
        Assert.Equal("hel\0\0", Text(s));
        Assert.Equal(5u, Module1.basic_string_size(s));
        Module1.basic_string_operator_assign(s, Str("x"));
        Assert.Equal("x", Text(s));
        Module1.basic_string_operator_assign(s, C(""));
        Assert.True(Module1.basic_string_empty(s));
    }

    [Fact]
    public void OrdersStringsByUnsignedBytesThenLength()
    {
        Assert.True(Module1.dik(Str("abc"), Str("abd")));
        Assert.True(Module1.dik(Str("\x7f"), Str("\x80")));
        Assert.False(Module1.dik(Str("\x80"), Str("\x7f")));
        Assert.True(Module1.dhd(null, Str("ab"), Str("abc")));
        Assert.False(Module1.dhd(null, Str("abc"), Str("ab")));
        Assert.False(Module1.dik(Str("same"), Str("same")));
    }

    [Fact]
    public void CopiesSwapsAndTranslatesTreeDataStrings()
    {
        PTreeString* shortText = (PTreeString*)Str("short");
        PTreeString* longText = (PTreeString*)Str("a text longer than fifteen");
        *(PTreeType*)((byte*)longText + 24) = PTreeType.Int;
        Module1.dbx(shortText, longText);
        Assert.Equal("a text longer than fifteen", Text((basic_string*)shortText));
        Assert.Equal(PTreeType.Int, Module1.bye(shortText));
        Assert.Equal("short", Text((basic_string*)longText));
        Module1.caj(longText, shortText);
        Assert.Equal(PTreeType.Int, Module1.bye(longText));
        Module1.drn(shortText, (PTreeString*)Str("copied"));
        Assert.Equal("copied", Text((basic_string*)shortText));
        Assert.Equal(PTreeType.String, Module1.bye(shortText));

        basic_string* result = Str("old");
        sbyte* text = C("from c");
        Assert.True(Module1.dcp(&text, result));
        Assert.Equal("from c", Text(result));
        Assert.True(Module1.dft(&text, result));
        long view = (uint)C("viewed") | (4L << 32);
        Assert.True(Module1.dii((basic_string_view*)&view, result));
        Assert.Equal("view", Text(result));
        Assert.True(Module1.djn(Str("djn"), result));
        Assert.Equal("djn", Text(result));
        Assert.True(Module1.dkf(Str("dkf"), result));
        Assert.Equal("dkf", Text(result));
        Assert.True(Module1.dgg(longText, result));
        Assert.Equal("a text longer than fifteen", Text(result));
    }

    [Fact]
    public void BuildsAndEmptiesOptionals()
    {
        PTreeString* value = (PTreeString*)Str("value");
        hk* data = (hk*)Alloc(32);
        Module1.cfr(data, value);
        Assert.True(Module1.den(data));
        Assert.False(Module1.dex(data));
        Assert.Equal("value", Text((basic_string*)Module1.deo(data)));
        kn* other = (kn*)Alloc(32);
        Module1.chs(other, value);
        Assert.True(Module1.dfa(other));
        Assert.Equal("value", Text((basic_string*)Module1.dez(other)));

        qy* text = (qy*)Alloc(28);
        Module1.dsr(text, Str("text"));
        Assert.Equal(1, *(byte*)text);
        Assert.Equal("text", Text((basic_string*)((byte*)text + 4)));
        rn* more = (rn*)Alloc(28);
        Module1.dss(more, Str("more"));
        Assert.Equal("more", Text((basic_string*)((byte*)more + 4)));
        Module1.ctq(text, default(none_t));
        Module1.cug(more, default(none_t));
        Assert.Equal(0, *(byte*)text + *(byte*)more);
    }
}
