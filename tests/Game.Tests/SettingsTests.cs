/*
 * Opens the settings window from the lobby or the table and checks its five check marks, the music
 * volume and what is kept across a restart. Toggles reads each mark's sprite from the dump as on
 * or off, and Volume reads the AudioSource on the DontDestroy object. Restarts go through Boot and
 * then Guest. Client.Log captures the log of a block, so a test can tell whether background music
 * was played. World chat and invisible mode are also checked on the server through Server.Roles
 * and Server.Invisible.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class SettingsTests
{
	[Fact]
	public void SettingsOpenOnTheDefaultsAndQuitAsksFirst()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Open(c);
			// In the lobby only the lobby part of the window shows.
			Assert.Contains("UISet/obj_mainScene", c.Show("UISet"));
			Assert.DoesNotContain("obj_gameScene", c.Show("UISet"));
			Assert.Equal("music on, effects on, chat on, mute off, invisible off", Toggles(c));
			c.Do("click UISet ClickOnQuit");
			Assert.Contains("UISet/obj_quit/quitTips", c.Show("UISet"));
			c.Do("click UISet ClickOnQuitCancel");
			Assert.DoesNotContain("quitTips", c.Show("UISet"));
		}
	}

	[Fact]
	public void SettingsAtTheTableShowTheTablesPart()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Assert.True(c.UntilShown("UIXuanQu/xuanqu1 [UIXuanQu]"));
			c.Do("click MainScene/Camera/UI/MainMenu/UIXuanQu/xuanqu1 ClickOnXuanQu");
			Assert.True(c.Until(() => c.Find("GameScene/Camera/UI") != null, 15));
			c.Do("click GameScene/Camera/UI ClickOnSet");
			Assert.True(c.UntilShown("UISet/obj_gameScene"));
			Assert.DoesNotContain("obj_mainScene", c.Show("UISet"));
		}
	}

	[Fact]
	public void SoundChoicesAndVolumeAreSavedAndReadBackAfterARestart()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Open(c);
			c.Do("click UISet ClickOnMusic");
			Assert.Equal("music off, effects on, chat on, mute off, invisible off", Toggles(c));
			c.Do("click UISet ClickOnYinXiao");
			// Music and effects both off also marks mute, so mute reflects the pair rather than
			// being stored on its own.
			Assert.Equal("music off, effects off, chat on, mute on, invisible off", Toggles(c));
			c.Find("UISet/slider").GetComponent<UISlider>().sliderValue = 0.25f;
			// The slider value is set directly, and its handler is then called by name, as a drag
			// would.
			c.Do("click UISet setSoundSliderValue");
			Assert.Equal(0.25f, Volume(c));
			c.Do("click UISet ClickOnClose");
			Assert.True(c.Until(() => c.Find("UISet") == null));
			// With music saved off, a restart and login play no background music.
			Assert.DoesNotContain("play bgMusic", Client.Log(() => { c.Boot(); c.Guest(); }));
			// saveObj holds 1 for a sound switched off. The mute test ends with (0, 0) once both
			// are on.
			Assert.Equal((1, 1, 0.25f), (Game.role.saveObj.openMusic, Game.role.saveObj.openVoice, Volume(c)));
			Open(c);
			Assert.Equal("music off, effects off, chat on, mute on, invisible off", Toggles(c));
			Assert.Equal(0.25f, c.Find("UISet/slider").GetComponent<UISlider>().sliderValue);
		}
	}

	[Fact]
	public void MuteAllSwitchesMusicAndEffectsTogether()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Open(c);
			// Mute from the defaults turns music and effects off without playing music.
			Assert.DoesNotContain("play bgMusic", Client.Log(() => c.Do("click UISet ClickOnShengDian")));
			Assert.Equal("music off, effects off, chat on, mute on, invisible off", Toggles(c));
			Assert.Equal((1, 1), (Game.role.saveObj.openMusic, Game.role.saveObj.openVoice));
			// Switching music back on alone clears mute even though effects stay off.
			Assert.Contains("play bgMusic", Client.Log(() => c.Do("click UISet ClickOnMusic")));
			Assert.Equal("music on, effects off, chat on, mute off, invisible off", Toggles(c));
			c.Do("click UISet ClickOnShengDian");
			Assert.Equal("music off, effects off, chat on, mute on, invisible off", Toggles(c));
			// Mute pressed while it is on turns both sounds back on and plays the music.
			Assert.Contains("play bgMusic", Client.Log(() => c.Do("click UISet ClickOnShengDian")));
			Assert.Equal("music on, effects on, chat on, mute off, invisible off", Toggles(c));
			Assert.Equal((0, 0), (Game.role.saveObj.openMusic, Game.role.saveObj.openVoice));
		}
	}

	[Fact]
	public void WorldChatAndInvisibleModeReachTheServerAndStayAfterARestart()
	{
		using (Client c = new Client())
		{
			c.Guest();
			long uid = Game.role.roleObj.uid;
			Open(c);
			c.Do("click UISet ClickOnWorldChat");
			c.Do("click UISet ClickOnYinShen");
			Assert.Equal("music on, effects on, chat off, mute off, invisible on", Toggles(c));
			// Both settings are sent to the server, which records world chat as setWorldChat 1 and
			// marks the uid invisible.
			Assert.True(c.Until(() => Server.Roles[uid].setWorldChat == 1 && Server.Invisible(uid)));
			c.Do("click UISet ClickOnClose");
			c.Boot();
			c.Guest();
			// The same account comes back after the restart, with invisible mode saved as bYinShen
			// 1.
			Assert.Equal((uid, 1), (Game.role.roleObj.uid, Game.role.saveObj.bYinShen));
			Open(c);
			Assert.Equal("music on, effects on, chat off, mute off, invisible on", Toggles(c));
			c.Do("click UISet ClickOnWorldChat");
			c.Do("click UISet ClickOnYinShen");
			Assert.True(c.Until(() => Server.Roles[uid].setWorldChat == 0 && !Server.Invisible(uid)));
			// Turning invisible off also writes 0 to the set_yinshen preference.
			Assert.Equal(0, PlayerPrefs.GetInt("set_yinshen"));
		}
	}

	static void Open(Client c)
	{
		c.Do("click MainScene/Camera/UI/MainMenu ClickOnSet");
		// The music mark appearing means the window has finished building.
		Assert.True(c.UntilShown("UISet/spx_music"));
	}

	/// <summary>The five check marks as the settings window shows them.</summary>
	static string Toggles(Client c)
	{
		string show = c.Show("UISet");
		string[] names = { "music", "yinxiao", "worldchat", "shengdian", "yinshen" }, says = { "music", "effects", "chat", "mute", "invisible" };
		// Each mark's sprite is danxuan plus a suffix, and the suffix is reported. For example,
		// danxuanon gives "music on".
		return string.Join(", ", names.Select((n, i) => says[i] + " " + Regex.Match(show, "spx_" + n + " \\[UISprite\\] sprite=\"danxuan(\\w+)\"").Groups[1].Value));
	}

	static float Volume(Client c) { return c.Find("DontDestroy").GetComponent<AudioSource>().volume; }

}
