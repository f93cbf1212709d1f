using UnityEngine;
using Xunit;

public class AccountTests
{
	[Fact]
	public void GuestLoginShowsTheRoleInTheLobby()
	{
		using (Client c = new Client())
		{
			c.Guest();
			Assert.True(c.UntilShown("RoleInfoTop/lab_name [UILabel] label=\"" + Game.role.roleObj.name + "\""));
			Assert.Contains("lab_roleLevel [UILabel] label=\"Lv." + Game.role.roleLevel + "\"", c.Show("MainScene"));
			Assert.Contains("Dou/lab_dou [UILabel] label=\"" + Game.role.roleObj.huanLeDou + "\"", c.Show("MainScene"));
		}
	}
}
