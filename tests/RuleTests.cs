/*
 * Sets the manager's score and shots directly and calls Bullets_Over to check cup bounds and
 * unlock rules, plus the zoom of the last level card.
 */
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
	/// <summary>
	/// 9 is one below bronze; 10, 14 and 18 sit exactly on the bronze, silver and gold marks.
	/// </summary>
	[Theory]
	[InlineData(9, "Tap_To_Cont")]
	[InlineData(10, "BronzeCup")]
	[InlineData(14, "SilverCup")]
	[InlineData(18, "GoldCup")]
	public void TheScoreAtEachBoundOfLevelOneGivesItsCupOrTheContinue(float score, string shown)
	{
		Level(0);
		Manager.score_did = score;
		Manager.bullets_ = 0;
		Manager.Bullets_Over();
		Run("wait 0.1");
		Assert.True(Shown(shown));
		foreach (string other in new[] { "Tap_To_Cont", "BronzeCup", "SilverCup", "GoldCup" })
			if (other != shown) Assert.False(Shown(other));
	}

	/// <summary>
	/// Max stays put when an earlier level or level 29, the last, is won.
	/// </summary>
	[Theory]
	[InlineData(3, 0, 18)]
	[InlineData(29, 29, 58)]
	public void WinningAnEarlierLevelAgainOrTheLastLevelUnlocksNothingMore(int max, int lev, float score)
	{
		PlayerPrefs.SetInt("Max", max);
		Level(lev);
		Manager.score_did = score;
		Manager.bullets_ = 0;
		Manager.Bullets_Over();
		Assert.Equal(max, PlayerPrefs.GetInt("Max"));
	}

	/// <summary>
	/// Card 40 has no card after it, so card 39 takes the side zoom.
	/// </summary>
	[Fact]
	public void TheLastCardZoomsItsOnlyNeighbour()
	{
		PlayerPrefs.SetInt("Max", 40);
		Run("click Ui_Manager career_Btn", "click Ui_Manager Levelredirection_", "click 40", "wait 3");
		Assert.Equal("Zoom", Get<Animator>("40").state);
		Assert.Equal("ZoomC", Get<Animator>("39").state);
	}
}
