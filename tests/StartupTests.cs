/*
 * xUnit test of the splash scene: after 4.8 seconds it shows the light background and 25 letter
 * boxes, each with a colour material and a letter material that together spell the expected site
 * name, with "period" standing for the dot. The Menu scene loads between 8.6 and 8.9 seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartupTests
{
	[Fact]
	public void SplashSpellsTheSiteInColouredLetterBoxesThenLoadsTheMenu()
	{
		Game.Start("StartupScene");
		Host.Wait(4.8f);
		Assert.False(Game.Find("Background Full"));
		Assert.True(Game.Find("Background Lite"));
		GameObject[] boxes = Host.Live().Where(g => g.name.EndsWith("Box(Clone)")).ToArray();
		Assert.Equal(25, boxes.Length);
		Assert.Equal("PlayAndLearnKidsGames.com", string.Concat(boxes.Select(b => b.renderer.sharedMaterials[1].name)).Replace("period", "."));
		string[] colours = { "blue box", "brown box", "green box", "lavender box", "purple box", "red box", "yellow box" };
		Assert.All(boxes, b => Assert.Contains(b.renderer.sharedMaterials[0].name, colours));
		Assert.Equal(26, Game.Count("[sound] letter pop"));
		Host.Wait(3.8f);
		Assert.Equal("StartupScene", Host.Level);
		Host.Wait(0.3f);
		Assert.Equal("Menu", Host.Level);
	}
}
