// Stand-in for the game's server (absent here): the match seasons. A season is the calendar month the client names it by
// (SeasonMgr.SeasonName), or SKY_SEASON_SECONDS long; at its end each player is told the rank score it ended with, gets that
// rank's rewards (tbl_season_level_rewards) and starts the new season from score 0 ("Season ranks reset each season").
using System;
using System.Linq;
using System.Text.Json;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;

namespace Stubs
{
	public partial class GameServer
	{
		readonly int seasonSeconds = int.TryParse(Environment.GetEnvironmentVariable("SKY_SEASON_SECONDS"), out int s) ? s : 0;
		DateTime seasonEnd;

		DateTime SeasonEnd(DateTime now)
		{
			return seasonSeconds > 0 ? now.AddSeconds(seasonSeconds) : new DateTime(now.Year, now.Month, 1).AddMonths(1);
		}

		void SeasonTick()
		{
			DateTime now = DateTime.Now;
			if (seasonEnd == default) seasonEnd = SeasonEnd(now);
			if (now < seasonEnd) return;
			seasonEnd = SeasonEnd(now);
			foreach (Account a in st.Accounts.Values.Where(a => !a.Robot))
				EndSeason(a);
		}

		// A player who fought this season gets the rewards of the rank the client shows for the score (the row of the next
		// threshold, as PlayRankHelper reads the table); one who did not gets -1, the client's "no last-season result".
		void EndSeason(Account a)
		{
			long score = a.Match.matchFightCount > 0 ? a.Info.exp : -1;
			if (score >= 0)
			{
				JsonElement rank = st.Ranks.FirstOrDefault(r => State.Int(r, "score") > score, st.Ranks.Last());
				st.Add(a, Consts_Fields.GOLD, State.Int(rank, "gold"));
				st.Add(a, Consts_Fields.DIAMOND, State.Int(rank, "diamond"));
			}
			a.Info.exp = 0;
			a.Match = new PlayerMatchInfo { playerId = a.Info.userId };
			// The new season's score first, as the popup's new-season page shows it; the client shows the last season change it
			// was told of, so an offline player keeps only the latest.
			Sync(a, new[] { Consts_Fields.GOLD, Consts_Fields.DIAMOND });
			a.Mailbox.RemoveAll(np => np.newPlayerMatchSeasonBonusBDC != null);
			Push(a, new NewPlayerMatchSeasonBonusBDC { lastMatchFightScore = score }, true);
		}
	}
}
