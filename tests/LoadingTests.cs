/*
 * Checks that the loading screen's bar fills over about five seconds and then loads the scene that
 * play chose, seen as "#1".
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoadingTests
{
	[Fact]
	public void LoadingScreenFillsItsBarThenLoadsTheChosenScene()
	{
		Play.Run("add:mainscript", "call:play", "add:LoadingScene", "wait:4.8");
		Assert.Equal("LoadingScene", Engine.LastLoad);
		Assert.InRange(Play.Get<Image>("LoadingBar").fillAmount, 0.9f, 0.99f);

		Play.Run("add:mainscript", "call:play", "add:LoadingScene", "wait:5.2");
		Assert.Equal("#1", Engine.LastLoad);
	}
}
