// Servers stand-in: the card code of a round (two decks, trump, plays, trick winner, points), with the
// client's own card coding: suit*100+rank (rank 2..14), small joker 1000000, big joker 2000000.
// Trump as the client marks it (UIRoom, GameUtils.bZhuPai): the jokers and the cards of the called suit;
// in that suit the level card ranks above the ace. No suit called (or a joker call): only the jokers.
using System;
using System.Collections.Generic;
using System.Linq;

public static partial class Server
{
	public static class Cards
	{
		public const int Small = 1000000, Big = 2000000;
		static readonly Random rnd = new Random();

		/// <summary>Two shuffled decks: 4 x 25 hands and 8 for the bottom.</summary>
		public static List<int> Shuffle()
		{
			List<int> deck = new List<int>();
			for (int d = 0; d < 2; d++)
			{
				for (int suit = 1; suit <= 4; suit++)
					for (int rank = 2; rank <= 14; rank++) deck.Add(suit * 100 + rank);
				deck.Add(Small);
				deck.Add(Big);
			}
			for (int i = deck.Count - 1; i > 0; i--) { int j = rnd.Next(i + 1); int x = deck[i]; deck[i] = deck[j]; deck[j] = x; }
			return deck;
		}

		public static int Points(int c) { int r = c % 100; return c >= Small ? 0 : r == 5 ? 5 : r == 10 || r == 13 ? 10 : 0; }
		public static int Points(IEnumerable<int> cards) { return cards.Sum(c => Points(c)); }

		/// <summary>The suit group a card follows: 5 = trump, else its suit.</summary>
		public static int Group(int c, int trump) { return c >= Small || c / 100 == trump ? 5 : c / 100; }

		/// <summary>Order inside its group; neighbours differ by 1 (for tractors).</summary>
		public static int Ord(int c, int trump, int level)
		{
			if (c == Big) return 14;
			if (c == Small) return 13;
			int r = c % 100;
			if (c / 100 != trump) return r - 2;
			if (r == level) return 12;
			return r > level ? r - 3 : r - 2;
		}

		/// <summary>A component of a play: a single (pairs 0), a pair (1) or a tractor (2+), by its top order.</summary>
		public struct Comp { public int pairs, top; }

		/// <summary>The components of cards of one group: runs of neighbouring pairs, then singles.</summary>
		public static List<Comp> Split(IEnumerable<int> cards, int trump, int level)
		{
			List<Comp> comps = new List<Comp>();
			var byOrd = cards.GroupBy(c => Ord(c, trump, level)).ToDictionary(g => g.Key, g => g.Count());
			List<int> pairs = byOrd.Where(kv => kv.Value >= 2).Select(kv => kv.Key).OrderBy(o => o).ToList();
			for (int i = 0; i < pairs.Count; )
			{
				int j = i;
				while (j + 1 < pairs.Count && pairs[j + 1] == pairs[j] + 1) j++;
				comps.Add(new Comp { pairs = j - i + 1, top = pairs[j] });
				i = j + 1;
			}
			foreach (var kv in byOrd.Where(kv => kv.Value == 1)) comps.Add(new Comp { pairs = 0, top = kv.Key });
			return comps;
		}

		public static int PairCount(IEnumerable<int> cards) { return cards.GroupBy(c => c).Count(g => g.Count() >= 2); }

		/// <summary>The cards of a component (the top order and its pairs below it), taken from cards.</summary>
		public static List<int> CardsOf(Comp comp, IEnumerable<int> cards, int trump, int level)
		{
			List<int> r = new List<int>();
			foreach (int c in cards)
			{
				int o = Ord(c, trump, level);
				if (comp.pairs == 0 ? o == comp.top : o <= comp.top && o > comp.top - comp.pairs) r.Add(c);
			}
			return r;
		}

		/// <summary>True when hand holds every card of play (counting copies).</summary>
		public static bool Holds(List<int> hand, List<int> play)
		{
			List<int> h = new List<int>(hand);
			foreach (int c in play) if (!h.Remove(c)) return false;
			return true;
		}

		/// <summary>The group of a play when all its cards are in one group, else 0.</summary>
		public static int GroupOf(List<int> play, int trump)
		{
			if (play.Count == 0) return 0;
			int g = Group(play[0], trump);
			return play.All(c => Group(c, trump) == g) ? g : 0;
		}

		/// <summary>Why a follow is not allowed, or null: the lead's count, its suit while one holds it, and its pairs.</summary>
		public static string CheckFollow(List<int> hand, List<int> lead, List<int> play, int trump)
		{
			if (play.Count != lead.Count) return "出牌张数不对";
			if (!Holds(hand, play)) return "您没有这些牌";
			int g = Group(lead[0], trump);
			List<int> hg = hand.Where(c => Group(c, trump) == g).ToList();
			List<int> pg = play.Where(c => Group(c, trump) == g).ToList();
			if (hg.Count <= lead.Count) return pg.Count == hg.Count ? null : "请先出同花色的牌";
			if (pg.Count != play.Count) return "请先出同花色的牌";
			if (PairCount(pg) < Math.Min(PairCount(lead), PairCount(hg))) return "有对子必须跟对子";
			return null;
		}

		/// <summary>Does play show the structure of lead (its tractors and pairs)?</summary>
		static bool Matches(List<int> lead, List<int> play, int trump, int level)
		{
			List<int> runs = Split(play, trump, level).Where(c => c.pairs > 0).Select(c => c.pairs).ToList();
			foreach (Comp need in Split(lead, trump, level).Where(c => c.pairs > 0).OrderByDescending(c => c.pairs))
			{
				int k = runs.Where(r => r >= need.pairs).DefaultIfEmpty(0).Min();
				if (k == 0) return false;
				runs.Remove(k);
				if (k > need.pairs) runs.Add(k - need.pairs);
			}
			return true;
		}

		/// <summary>The value of a play against lead: the top of its part that answers the lead's biggest component; -1 when it cannot win.</summary>
		public static int Value(List<int> lead, List<int> play, int trump, int level)
		{
			int gl = Group(lead[0], trump), gp = GroupOf(play, trump);
			if (gp == 0 || (gp != gl && gp != 5) || !Matches(lead, play, trump, level)) return -1;
			int k = Split(lead, trump, level).Max(c => c.pairs);
			int v = Split(play, trump, level).Where(c => c.pairs >= k).Select(c => c.top).DefaultIfEmpty(-1).Max();
			return v < 0 ? -1 : v + (gp == 5 && gl != 5 ? 100 : 0);
		}

		/// <summary>For a lead of several components (a throw): the component another hand can beat, the smallest; null when none.</summary>
		public static List<int> FailedThrow(List<int> lead, IEnumerable<List<int>> others, int trump, int level)
		{
			List<Comp> comps = Split(lead, trump, level);
			if (comps.Count < 2) return null;
			int g = Group(lead[0], trump);
			foreach (Comp c in comps.OrderBy(c => c.pairs).ThenBy(c => c.top))
				foreach (List<int> hand in others)
				{
					List<int> hg = hand.Where(x => Group(x, trump) == g).ToList();
					bool beaten = c.pairs == 0
						? hg.Any(x => Ord(x, trump, level) > c.top)
						: Split(hg, trump, level).Any(d => d.pairs >= c.pairs && d.top > c.top);
					if (beaten) return CardsOf(c, lead, trump, level);
				}
			return null;
		}

		public static bool HasTractor(List<int> play, int trump, int level)
		{
			return GroupOf(play, trump) != 0 && Split(play, trump, level).Any(c => c.pairs >= 2);
		}

		// ---- the stand-in players' choices ----

		/// <summary>A lead: the strongest side-suit component (pair or tractor first), else the lowest trump; its cards in
		/// descending order, as the client sends its own (its pair finder reads equal cards side by side).</summary>
		public static List<int> ChooseLead(List<int> hand, int trump, int level)
		{
			var best = hand.GroupBy(c => Group(c, trump))
				.SelectMany(g => Split(g, trump, level).Select(c => new { g = g.Key, c, cards = g.ToList() }))
				.OrderBy(x => x.g == 5 ? 1 : 0).ThenByDescending(x => x.g == 5 ? -x.c.top : x.c.pairs * 100 + x.c.top)
				.First();
			return CardsOf(best.c, best.cards.OrderByDescending(c => c), trump, level);
		}

		/// <summary>A follow that keeps the rules: all of the led suit that is needed, pairs for pairs, trying to win
		/// when the partner is not winning, else giving points to the partner.</summary>
		public static List<int> ChooseFollow(List<int> hand, List<int> lead, List<int> winning, bool partnerWins, int trump, int level)
		{
			int n = lead.Count, g = Group(lead[0], trump);
			int win = Value(lead, winning, trump, level);
			Func<int, int> cheap = c => (Group(c, trump) == 5 ? 1000 : 0) + (partnerWins ? -Points(c) * 10 : Points(c) * 10) + Ord(c, trump, level);
			List<int> hg = hand.Where(c => Group(c, trump) == g).OrderBy(c => Ord(c, trump, level)).ToList();
			List<int> play = new List<int>();
			if (hg.Count <= n)
			{
				play.AddRange(hg);
				List<int> rest = new List<int>(hand);
				foreach (int c in hg) rest.Remove(c);
				if (hg.Count == 0 && g != 5 && !partnerWins && Split(lead, trump, level).Count == 1)
				{
					// ruff with the smallest trump component of the lead's shape that wins
					int k = Split(lead, trump, level)[0].pairs;
					List<int> trumps = rest.Where(c => Group(c, trump) == 5).ToList();
					foreach (Comp c in Split(trumps, trump, level).Where(c => c.pairs >= k).OrderBy(c => c.top))
					{
						List<int> cards = CardsOf(new Comp { pairs = k, top = c.top }, trumps, trump, level);
						if (cards.Count == n && Value(lead, cards, trump, level) > win) return cards;
					}
				}
				play.AddRange(rest.OrderBy(cheap).Take(n - play.Count));
				return play;
			}
			int need = Math.Min(PairCount(lead), PairCount(hg));
			bool tryWin = !partnerWins;
			List<int> pairCards = hg.GroupBy(c => c).Where(x => x.Count() >= 2).Select(x => x.Key)
				.OrderBy(c => tryWin ? -Ord(c, trump, level) : cheap(c)).Take(need).ToList();
			foreach (int c in pairCards) { play.Add(c); play.Add(c); }
			List<int> left = new List<int>(hg);
			foreach (int c in play) left.Remove(c);
			if (n == 1 && tryWin && Value(lead, new List<int> { hg.Last() }, trump, level) > win) return new List<int> { hg.Last() };
			play.AddRange(left.OrderBy(cheap).Take(n - play.Count));
			return play;
		}

		/// <summary>The 8 cards to bury: side-suit cards without points, low ones first, pairs kept.</summary>
		public static List<int> ChooseBury(List<int> hand, int trump, int level)
		{
			return hand.OrderBy(c => (Group(c, trump) == 5 ? 10000 : 0) + Points(c) * 100 + (hand.Count(x => x == c) > 1 ? 50 : 0) + Ord(c, trump, level))
				.Take(8).ToList();
		}

		/// <summary>The strength of a call by a hand: 1 one level card of the suit, 2 a pair, 3/4 a pair of small/big
		/// jokers (zhu 5/6); 0 when the hand cannot make it.</summary>
		public static int CallStrength(List<int> hand, int zhu, int level)
		{
			if (zhu == 5 || zhu == 6) return hand.Count(c => c == (zhu == 5 ? Small : Big)) >= 2 ? zhu - 2 : 0;
			if (zhu < 1 || zhu > 4) return 0;
			return Math.Min(2, hand.Count(c => c == zhu * 100 + level));
		}

		/// <summary>The suit a stand-in player would call: the one it holds level cards of and is long in.</summary>
		public static int BestCall(List<int> hand, int level, int minStrength, int minLength)
		{
			for (int zhu = 6; zhu >= 1; zhu--)
			{
				int s = CallStrength(hand, zhu, level);
				if (s < minStrength || s == 0) continue;
				if (zhu <= 4 && hand.Count(c => c / 100 == zhu) < minLength) continue;
				if (zhu > 4 && hand.Count(c => c >= Small) < 4) continue;
				return zhu;
			}
			return 0;
		}
	}
}
