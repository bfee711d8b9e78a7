using UnityEngine;
using Xunit;

public class MenuTests : Game {
	[Fact]
	public void LevelSelectionStartsAtLevelOneAndWraps ()
	{
		Assert.Equal ("Level 1", Text ());
		Assert.True (Active ("StartBtn"));
		Do ("click GUIManager LevelBtn false");
		Assert.Equal (8, StaticVariables.currLevel);
		Assert.Equal ("Level 8", Text ());
		Assert.True (Active ("LevelImage8"));
		Assert.False (Active ("LevelImage1"));
	}
}
