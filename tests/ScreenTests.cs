using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScreenTests
{
	static GameObject AddControllers()
	{
		var go = new GameObject("CONTROLLERS");
		var controllers = go.AddComponent<Controllers>();
		controllers.weaponController = go.AddComponent<MouseWeaponController>();
		return go;
	}

	[Fact]
	public void ConfirmOnTitleLoadsTheLoadingScene()
	{
		Host.Reset();
		Host.RegisterScene("TitleScreen", () => {
			AddControllers();
			new GameObject("Title").AddComponent<Title>().ecran = new Texture2D(1920, 1080) { name = "title" };
		});
		Host.RegisterScene("LoadScene", () => { });
		Host.Load("TitleScreen");
		Host.Step(2);
		Assert.Equal("title", Host.Screen.Single().Texture);
		Host.PressKey(KeyCode.Return);
		Host.Step();
		Assert.Equal("LoadScene", Host.LoadedScene);
		Assert.Empty(Host.Errors);
	}
}
