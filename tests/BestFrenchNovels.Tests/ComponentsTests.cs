using BestFrenchNovels.Components;
using BestFrenchNovels.Components.Layout;
using Bunit;
using Microsoft.AspNetCore.Components;

namespace BestFrenchNovels.Tests;

public class ComponentsTests : BookServerContext
{
    [Fact]
    public void MainLayout_goes_to_inspotlight_and_marks_Vedette_active()
    {
        var layout = Render<MainLayout>(parameters => parameters
            .Add(p => p.Body, (RenderFragment)(body => body.AddContent(0, "page"))));

        layout.FindAll(".nav-button")[1].Click();

        Assert.Equal("http://localhost/inspotlight", CurrentUri);
        var buttons = layout.FindAll(".nav-button");
        Assert.Contains("Vedette", buttons[1].TextContent);
        Assert.Contains("active", buttons[1].ClassList);
        Assert.DoesNotContain("active", buttons[0].ClassList);
    }

    [Fact]
    public void SearchBar_goes_to_search()
    {
        Render<SearchBar>().Find("button").Click();

        Assert.Equal("http://localhost/search", CurrentUri);
    }

    [Fact]
    public void AdsterraBanner_loads_the_banner_script()
    {
        Render<AdsterraBanner>();

        JSInterop.VerifyInvoke("loadAdsterraBanner");
    }
}
