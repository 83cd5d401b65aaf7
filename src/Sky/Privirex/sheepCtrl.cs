/*
 * Tracks, per lane numbered 1 to 5, the chains of sheep pushing against each other, and sets each
 * chained sheep's nowSpeed from a momentum contest. getSpeedByAddSheep builds, extends or merges
 * chains when two sheep meet. RemoveSheep takes a sheep out and splits or dissolves its chain.
 * Both call getListSpeed to recompute speeds. Within a chain, MySheep entries are kept toward
 * index 0 and EnemySheep entries toward the end. All state sits in the static all_sheepList, so
 * Init must create the five lanes before any lookup by ListId, and Clean drops them at scene end.
 */
using System;
using System.Collections.Generic;

namespace Sky.Privirex
{
	public static class sheepCtrl
    {
        /// <summary>
        /// Speed given to a sheep whose chain is dissolved because it was left alone.
        /// </summary>
        private const int sheepRunSpeed = 140;

        /// <summary>
        /// The key is the lane (sheep.ListId); the value is that lane's chains, each an ordered
        /// list of sheep.
        /// </summary>
        private static Dictionary<int, List<List<sheep>>> all_sheepList = new Dictionary<int, List<List<sheep>>>();
        /// <summary>
        /// 打印所有羊
        /// </summary>
        private static void showSheep()
        {
            Debuger.LogError("showSheep start");
            // Lane keys 1 to 5 must exist, as created by Init.
            for (int i = 1; i < 6; i++)
            {
                for (int j = 0; j < all_sheepList[i].Count; j++)
                {
                    List<sheep> listSheep = all_sheepList[i][j];
                    for (int index = 0; index < listSheep.Count; index++)
                    {
                        // Non-MySheep lines are prefixed "write " and MySheep lines "black ".
                        Debuger.Log((listSheep[index]._sheepinfo.Owenr != sheepOwner.MySheep ? "write " : "black ") + string.Format("LineId = {0},SheepId = {1},SheepPosX = {2},ListId = {3}", i, listSheep[index].Id, listSheep[index].transform.localPosition.x,j));
                    }
                }
            }
        }
        /// <summary>
        /// Returns the magnitude of the chain's push speed and writes a signed nowSpeed to every
        /// MySheep and EnemySheep in it; a null list returns 0 and writes nothing.
        /// </summary>
        public static float getListSpeed(List<sheep> listSheep)
        {
            float speed = 0;
            bool isMoreThanEnemy = false;//这个一边霸气胜于另外一边
            if (listSheep != null)
            {
                float leftkg = 0;
                float rightkg = 0;
                float leftspeed = 0;
                float rightspeed = 0;
                // Both products start at 0, since the kg and speed totals are still 0 here.
                float lefttemp = leftkg * leftspeed;
                float righttemp = rightkg * rightspeed;
                foreach (var _sheep in listSheep)
                {
                    var sheepinfo = _sheep._sheepinfo;
                    if (sheepinfo.Owenr == sheepOwner.MySheep)
                    {
                        leftkg += sheepinfo.kg;
                        // A WIND buff doubles the sheep's velocity in both the speed sum and the
                        // momentum sum.
                        leftspeed += sheepinfo.velocity * (_sheep.buff.IsBuff(BUFFType.WIND) ? 2 : 1);
                        lefttemp += sheepinfo.kg * sheepinfo.velocity * (_sheep.buff.IsBuff(BUFFType.WIND) ? 2 : 1);
                    }
                    else if (sheepinfo.Owenr == sheepOwner.EnemySheep)
                    {
                        rightkg += sheepinfo.kg;
                        rightspeed += sheepinfo.velocity * (_sheep.buff.IsBuff(BUFFType.WIND) ? 2 : 1);
                        righttemp += sheepinfo.kg * sheepinfo.velocity * (_sheep.buff.IsBuff(BUFFType.WIND) ? 2 : 1);
                    }
                }
                // The summed velocities are only logged; the result comes from the momentum sums.
                Debuger.LogWarning("leftkg = " + leftkg);
                Debuger.LogWarning("rightkg = " + rightkg);
                Debuger.LogWarning("leftspeed = " + leftspeed);
                Debuger.LogWarning("rightspeed = " + rightspeed);
                // Net momentum divided by the total weight of both sides. Example: one MySheep of
                // kg 3 and velocity 2 (momentum 6) against one EnemySheep of kg 2 and velocity 1
                // (momentum 2) gives (6 - 2) / 5 = 0.8 in favour of MySheep.
                if (lefttemp > righttemp)
                {
                    speed = (lefttemp - righttemp) / (leftkg + rightkg);
                    isMoreThanEnemy = true;
                }
                else if (lefttemp == righttemp)
                {
                    // Equal momentum, including an empty chain, yields 0 without dividing by a
                    // zero total weight.
                    speed = 0;
                }
                else
                {
                    speed = (righttemp - lefttemp) / (leftkg + rightkg);
                }
                // The stronger side's sheep get +speed and the other side's get -speed. In the
                // example above, MySheep move at 0.8 and EnemySheep at -0.8; on a tie both get 0.
                foreach (var _sheep in listSheep)
                {
                    var sheepinfo = _sheep._sheepinfo;
                    if (sheepinfo.Owenr == sheepOwner.MySheep)
                    {
                        _sheep.nowSpeed = isMoreThanEnemy ? speed : speed * -1;
                    }
                    else if (sheepinfo.Owenr == sheepOwner.EnemySheep)
                    {
                        _sheep.nowSpeed = isMoreThanEnemy ? speed * -1 : speed;
                    }
                }
            }
            return speed;
        }
        /// <summary>
        /// 获取羊链表中某一边的Ids
        /// </summary>
        /// <param name="listSheep"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static List<int> getList(List<sheep> listSheep, sheepOwner owner)
        {
            // Walks from the last index down, so the Ids come out in reverse chain order.
            var list = new List<int>();
            if (listSheep != null)
            {
                var listcount = listSheep.Count;
                while (listcount > 0)
                {
                    listcount--;
                    var sheep = listSheep[listcount];
                    if (sheep._sheepinfo.Owenr == owner)
                    {
                        list.Add(sheep.Id);
                    }
                }
            }
            return list;
        }
        public static sheep getSheepEnd(int listSheepId, sheepOwner owner)
        {
            // MySheep look at the lane's first chain and EnemySheep at its last; an empty lane or
            // any other owner returns null.
            if (all_sheepList[listSheepId].Count > 0)
            {
                int posion = 0;
                if (owner == sheepOwner.MySheep)
                {
                    return getSheepEnd(all_sheepList[listSheepId][posion], owner);
                }
                else if (owner == sheepOwner.EnemySheep)
                {
                    posion = all_sheepList[listSheepId].Count - 1;
                    return getSheepEnd(all_sheepList[listSheepId][posion], owner);
                }
            }
            return null;
        }
        public static sheep getSheepEnd(List<sheep> listSheep, sheepOwner owner)
        {
            // Needs at least two sheep. The first entry is returned only if it is a MySheep, and
            // the last only if it is an EnemySheep.
            if (listSheep != null && listSheep.Count > 1)
            {
                if (owner == sheepOwner.MySheep && listSheep[0]._sheepinfo.Owenr == owner)
                {
                    return listSheep[0];
                }
                else if (owner == sheepOwner.EnemySheep && listSheep[listSheep.Count - 1]._sheepinfo.Owenr == owner)
                {
                    return listSheep[listSheep.Count - 1];
                }
            }
            return null;
        }
        /// <summary>
        /// clean只剩一只羊的链表
        /// </summary>
        /// <param name="listSheep"></param>
        private static void cleanList(List<sheep> listSheep)
        {
            // A lone sheep is no longer pushing: it goes back to run speed and its chain is
            // dropped from the lane. The removal happens before Clear because it reads ListId from
            // the entry at index 0. Chains of any other size, including empty ones, are left as
            // they are.
            if (listSheep.Count == 1)
            {
                listSheep[0].nowSpeed = sheepRunSpeed;
                all_sheepList[listSheep[0].ListId].Remove(listSheep);
                listSheep.Clear();
            }
        }
        /// <summary>
        /// 获取包含该羊的链表
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public static List<sheep> GetListWithSheep(sheep temp)
        {
            // Returns the first chain in the sheep's lane that contains it, or null when it is in
            // none.
            return all_sheepList[temp.ListId].Find(c => c.Contains(temp));
        }
        /// <summary>
        /// 是否在列表中
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        private static bool isSheepInList(sheep temp)
        {
            return all_sheepList[temp.ListId].Find(c => c.Contains(temp)) == null ? false : true;
        }
        /// <summary>
        /// 以羊为界拆分链表
        /// </summary>
        /// <param name="sheep"></param>
        /// <param name="listSheep"></param>
        /// <param name="listOutLeft"></param>
        /// <param name="listOutRight"></param>
        private static bool cleanList(sheep sheep, List<sheep> listSheep, out List<sheep> listOutLeft, out List<sheep> listOutRight)
        {
            // Splits around the sheep's first position: [A, B, C, D] split at C gives left [A, B]
            // and right [D], and the sheep itself goes to neither. Returns false with two empty
            // lists when the sheep is absent or the list has fewer than two entries.
            listOutLeft = new List<sheep>();
            listOutRight = new List<sheep>();
            if (listSheep.Contains(sheep) && listSheep.Count > 1)
            {
                for (int i = 0; i < listSheep.Count; i++)
                {
                    if (i < listSheep.IndexOf(sheep))
                    {
                        listOutLeft.Add(listSheep[i]);
                    }
                    else if (i > listSheep.IndexOf(sheep))
                    {
                        listOutRight.Add(listSheep[i]);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 删除羊
        /// </summary>
        /// <param name="sheep"></param>
        public static bool RemoveSheep(sheep sheep)
        {
            // A sheep found in no chain is neither removed nor destroyed, and the call returns
            // false.
            var listSheep = all_sheepList[sheep.ListId].Find(c => c.Contains(sheep));
            if(listSheep!=null)
            {
                // An end sheep is simply removed. The rest of the chain stays together, is
                // dissolved by cleanList if only one sheep is left, and gets its speeds
                // recomputed.
                if (sheep == listSheep[0] || sheep == listSheep[listSheep.Count - 1])
                {
                    if(listSheep.Remove(sheep))
                    {
                       
                        cleanList(listSheep);
                        sheep.SheepDestroy();
                        getListSpeed(listSheep);
                        showSheep();
                        return true;
                    }
                }
                else
                {
                    List<sheep> listLeft;
                    List<sheep> listRight;
                    // A middle sheep splits the chain into the sheep before it and the sheep after
                    // it.
                    if (cleanList(sheep, listSheep, out listLeft, out listRight))
                    {
                        if(listLeft.Count>1)
                        {
                            // The left piece goes in at the original chain's position, and the
                            // right piece one past the original's new position. Once the original
                            // is removed, the lane holds left then right where the original was.
                            // Only pieces of two or more sheep are inserted and re-speeded.
                            all_sheepList[sheep.ListId].Insert(all_sheepList[sheep.ListId].IndexOf(listSheep), listLeft);
                            getListSpeed(listLeft);
                        }
                        if(listRight.Count>1)
                        {
                            all_sheepList[sheep.ListId].Insert(all_sheepList[sheep.ListId].IndexOf(listSheep)+1, listRight);
                            getListSpeed(listRight);
                        }
                        // A one-sheep piece goes back to run speed through cleanList; it was never
                        // inserted, so the lane is unchanged. An empty piece is left alone.
                        cleanList(listLeft);//清除空链表
                        cleanList(listRight);
                        all_sheepList[sheep.ListId].Remove(listSheep);

                        // The original chain is already out of the lane; removing the sheep from
                        // it decides whether the sheep is destroyed.
                        if (listSheep.Remove(sheep))
                        {
                            sheep.SheepDestroy();
                            showSheep();
                            return true;
                        }
                    }
                    else
                    {
                        if (listSheep.Remove(sheep))
                        {
                            cleanList(listSheep);
                            sheep.SheepDestroy();
                            getListSpeed(listSheep);
                            showSheep();
                            return true;
                        }
                    }
                }              
            }
            showSheep();
            return false;
        }

        /// <summary>
        /// Joins two colliding sheep in the same lane into a chain and returns true; sheep in
        /// different lanes return false with nothing changed. Four cases follow, depending on
        /// whether each sheep is already chained.
        /// </summary>
        public static bool getSpeedByAddSheep(sheep _sheep, sheep tag)
        {
            bool _sheepb = isSheepInList(_sheep);
            bool tagb = isSheepInList(tag);
            //不相同链表的羊
            if (_sheep.ListId != tag.ListId)
            {
                return false;
            }

            if (!_sheepb && !tagb)
            {
                //羊和羊列表
                List<sheep> newlist = new List<sheep>();
                var _sheepinfo = _sheep._sheepinfo;//操作数据类
                // Opposing sheep: the MySheep goes to index 0 and the EnemySheep to the end,
                // whichever argument each came as.
                if (_sheep._sheepinfo.Owenr != tag._sheepinfo.Owenr)
                {
                    if (_sheepinfo.Owenr == sheepOwner.EnemySheep)
                    {
                        newlist.Add(_sheep);
                    }
                    else if (_sheepinfo.Owenr == sheepOwner.MySheep)
                    {
                        newlist.Insert(0, _sheep);
                    }
                    _sheepinfo = tag._sheepinfo;
                    if (_sheepinfo.Owenr == sheepOwner.EnemySheep)
                    {
                        newlist.Add(tag);
                    }
                    else if (_sheepinfo.Owenr == sheepOwner.MySheep)
                    {
                        newlist.Insert(0, tag);
                    }
                }
                else
                {
                    // Same owner: ordered by local x, lower first. With _sheep at x 5 and tag at x
                    // 2, the chain is [tag, _sheep].
                    newlist.Add(_sheep);
                    if (_sheep.transform.localPosition.x > tag.transform.localPosition.x)
                    {
                        newlist.Insert(0, tag);
                    }
                    else
                    {
                        newlist.Add(tag);
                    }
                }

                getListSpeed(newlist);

                all_sheepList[_sheep.ListId].Add(newlist);
            }
            else if (_sheepb == true && tagb == false)
            {
                //列表和羊
                var list = GetListWithSheep(_sheep);
                // The loose tag joins its own side's end of _sheep's chain: the front if MySheep,
                // the back if EnemySheep.
                var _sheepinfo = tag._sheepinfo;//操作数据类
                if (_sheepinfo.Owenr == sheepOwner.EnemySheep)
                {
                    list.Add(tag);
                }
                else if (_sheepinfo.Owenr == sheepOwner.MySheep)
                {
                    list.Insert(0, tag);
                }
                getListSpeed(list);
            }
            else if (_sheepb == false && tagb == true)
            {
                //羊和列表
                var list = GetListWithSheep(tag);
                // Same rule with the roles swapped: the loose _sheep joins its side's end of tag's
                // chain.
                var _sheepinfo = _sheep._sheepinfo;//操作数据类
                if (_sheepinfo.Owenr == sheepOwner.EnemySheep)
                {
                    list.Add(_sheep);
                }
                else if (_sheepinfo.Owenr == sheepOwner.MySheep)
                {
                    list.Insert(0, _sheep);
                }
                getListSpeed(list);
            }
            else if (_sheepb == true && tagb == true)
            {
                var listleft = GetListWithSheep(_sheep);
                var listright = GetListWithSheep(tag);
                // Two different chains merge: the chain whose colliding sheep has the lower x gets
                // the other appended, and the other is removed from the lane. When both sheep
                // share a chain, nothing changes.
                if (listright != listleft)
                {
                    if (_sheep.transform.localPosition.x < tag.transform.localPosition.x)
                    {
                        listleft.AddRange(listright);
                        getListSpeed(listleft);
                        all_sheepList[_sheep.ListId].Remove(listright);
                    }
                    else if (_sheep.transform.localPosition.x > tag.transform.localPosition.x)
                    {
                        listright.AddRange(listleft);
                        getListSpeed(listright);
                        all_sheepList[_sheep.ListId].Remove(listleft);
                    }
                    else
                    {
                        // Equal x cannot decide the order, so the chains are left unmerged.
                        Debuger.LogError("error: 碰撞羊x坐标相同");
                    }
                }
            }
            showSheep();
            return true;
        }
        /// <summary>
        /// 羊是否为首羊 用于增加buff
        /// </summary>
        /// <param name="_sheep"></param>
        /// <returns></returns>
        public static bool IsSheepHead(sheep _sheep)
        {
            // A head is a sheep at the contact point: a lone chained sheep, a MySheep whose next
            // entry is an EnemySheep, or an EnemySheep whose previous entry is a MySheep. In [M1,
            // M2, E1, E2] only M2 and E1 are heads; a sheep in no chain is not a head.
            bool isHead = false;
            var list = GetListWithSheep(_sheep);
            if (list != null)
            {
                if (list.Count == 1)
                {
                    isHead = true;
                }
                else if (_sheep._sheepinfo.Owenr == sheepOwner.EnemySheep)
                {
                    var id = list.IndexOf(_sheep);
                    if (id == -1)
                    {
                        isHead = false;
                    }
                    else
                    {
                        if (id - 1 < 0)
                        {
                            isHead = false;
                        }
                        else
                        {
                            sheep tag = null;
                            tag = list[id - 1];
                            if (tag._sheepinfo.Owenr == sheepOwner.MySheep)
                            {
                                isHead = true;
                            }
                        }
                    }
                }
                else if (_sheep._sheepinfo.Owenr == sheepOwner.MySheep)
                {
                    var id = list.IndexOf(_sheep);
                    if (id == -1)
                    {
                        isHead = false;
                    }
                    else
                    {
                        if (id + 1 >= list.Count)
                        {
                            isHead = false;
                        }
                        else
                        {
                            sheep tag = null;
                            tag = list[id + 1];
                            if (tag._sheepinfo.Owenr == sheepOwner.EnemySheep)
                            {
                                isHead = true;
                            }
                        }
                    }
                }
            }
            return isHead;
        }


        /// <summary>
        /// 在场景创建时调用 清理上一场景的记录 in~
        /// </summary>
        public static void Init()
        {
            // Clearing first is needed because Dictionary.Add throws on a lane key that already
            // exists.
            Clean();//清理上一场景的记录
            for (int i = 1; i < 6; i++)
            {
                all_sheepList.Add(i, new List<List<sheep>>());
            }
        }
        /// <summary>
        /// 在场景关闭时调用 清理上一场景的记录 out~
        /// </summary>
        public static void Clean()
        {
            // Drops every lane, so calls that index by ListId fail until Init runs again.
            all_sheepList.Clear();
        }
    }
}
