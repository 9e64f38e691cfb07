using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.JSInterop;
using BestFrenchNovels;
using BestFrenchNovels.Components;
using BestFrenchNovels.Components.Pages;
using BestFrenchNovels.Models;
using BestFrenchNovels.Services;

namespace BestFrenchNovels.Components;

/// <summary>
/// Holds the shared using directives for the components; Execute does nothing.
/// </summary>
public class _Imports
{
    protected void Execute()
    {
    }
}
