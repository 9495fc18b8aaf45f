/*
 * Checks that GetMenuItemName returns the text before the first '=' of a Name=Text line, and an
 * empty string for an empty line, a leading '=', or no '=' at all.
 */
using Unit = UCustomIDEImp.Units.UCustomIDEImp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuItemNameTests
{
    [Fact]
    public void NameIsTheTextBeforeTheFirstEquals()
    {
        Assert.Equal("FileMenu", Unit.GetMenuItemName("FileMenu=File"));
        Assert.Equal("A", Unit.GetMenuItemName("A=B=C"));
        Assert.Equal("", Unit.GetMenuItemName("=X"));
        Assert.Equal("", Unit.GetMenuItemName(""));
        Assert.Equal("", Unit.GetMenuItemName("NoEquals"));
    }
}
