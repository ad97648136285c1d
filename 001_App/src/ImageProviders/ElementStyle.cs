using System.Drawing;
using Styling4;

namespace ImageProviders;

/// <summary>
/// This is a plain managed interface, so member order carries no meaning here.
/// </summary>
public interface ElementStyle
{
	Image GetImage(RenderContext state);

	Color GetImageTransparentColor(RenderContext state);

	string GetShortText();

	string GetLongText();
}
