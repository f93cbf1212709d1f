/*
 * Static helpers: the lower-case hex MD5 of a string, the chat and family-news timestamp text, and
 * an ascending in-place sort of an int list.
 */
using UnityEngine;
using System.Collections.Generic;

public static class CommonUtils{

	//密码的MD5(小写十六进制),平台保存的就是这个值
	public static string Md5(string s) {
		// A null string is hashed as the empty string, so it never throws here.
		byte[] data = System.Text.Encoding.UTF8.GetBytes(s == null ? "" : s);
		byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(data);
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		foreach(byte b in hash) {
			sb.Append(b.ToString("x2"));
		}
		return sb.ToString();
	}

	//聊天、家族动态的时间:服务器时间是毫秒(从1970年起),今天的只显示时:分,其它的显示月-日 时:分
	public static string getShowTime(long time) {
		System.DateTime now = System.DateTime.Now;
		System.DateTime t = now;
		// A time of 0 or less falls back to now, so it shows as today's hour:minute.
		if(time > 0) {
			t = System.DateTimeOffset.FromUnixTimeMilliseconds(time).LocalDateTime;
		}
		// Hours are not padded and minutes are, like the rows' own placeholder (9:05).
		string showMin = t.Minute.ToString();
		if(t.Minute < 10) {
			showMin = "0" + showMin;
		}
		string hm = t.Hour + ":" + showMin;
		if(t.Date == now.Date) {
			return hm;
		}
		// Another day puts the zero-padded month-day before the time, for example 9 hours 5
		// minutes on such a day gives "MM-dd 9:05".
		return t.ToString("MM-dd") + " " + hm;
	}

	//牌升序
	public static void listSort(List<int> list) {
		list.Sort();
	}
}
