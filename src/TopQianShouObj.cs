/*
 * Fills one row of a paired-player ranking list from a game.MQianShouTopObj. The row shows both
 * names, two head icons built from prefab_head, the value, a rank badge and a row of stars. init
 * stores uid1 and uid2, and the two name click handlers pass them to UISeeOther, so init must run
 * before any click. Stars are looked up by name under tranStarList and reused. Calling init again
 * on the same row moves the existing stars and destroys the surplus ones.
 */
using UnityEngine;

public class TopQianShouObj : MonoBehaviour {
		public GameObject prefab_head;

		public UISprite spx_self;

		public Transform tran_head1;
		public Transform tran_head2;

		public UILabel lab_name1;
		public UILabel lab_name2;
		public UILabel lab_value;
        public GameObject no;

        public Transform tranStarList;
        public GameObject prefab_star;

        /// <summary>
        /// Both uids stay 0 until init sets them from uid1 and uid2.
        /// </summary>
        public long nanUid = 0;
        private long nvUid = 0;

        public void init(game.MQianShouTopObj qianshou,string selfName)
        {
            nanUid = qianshou.uid1;
            nvUid = qianshou.uid2;
            lab_name1.text = qianshou.name1;
            lab_name2.text = qianshou.name2;
            // If either player is the current role, the marker is forced to "icon_topself"
            // whatever the caller passed. An empty selfName on other rows hides the marker.
            if (qianshou.uid1 == Game.role.roleObj.uid || qianshou.uid2 == Game.role.roleObj.uid)
            {
                selfName = "icon_topself";
            }
            if (!string.IsNullOrEmpty(selfName))
            {
                spx_self.gameObject.SetActive(true);
                spx_self.spriteName = selfName;
            }
            else
            {
                spx_self.gameObject.SetActive(false);
            }
        
            GameObject headObj1 = Instantiate(prefab_head);
            // Assigning transform.parent keeps the world pose, so scale and local position are
            // reset afterwards to put the head exactly on its anchor.
            headObj1.transform.parent = tran_head1;
            headObj1.GetComponent<HeadObj>().init(qianshou.uid1, qianshou.sex1, qianshou.head1, qianshou.vipLevel1, "mainheadbg");
            headObj1.transform.localScale = new Vector3(1, 1, 1);
            headObj1.transform.localPosition = new Vector3(0, 0, 0);
            GameObject headObj2 = Instantiate(prefab_head);
            headObj2.transform.parent = tran_head2;
            headObj2.GetComponent<HeadObj>().init(qianshou.uid2, qianshou.sex2, qianshou.head2,qianshou.vipLevel2, "mainheadbg");
            headObj2.transform.localScale = new Vector3(1, 1, 1);
            headObj2.transform.localPosition = new Vector3(0, 0, 0);
            lab_value.text = qianshou.value.ToString();
            //小于3的排名是图片显示
            if (qianshou.index <= 3 && qianshou.index > 0)
            {
                // Only ranks 1, 2 and 3 use the sprite "icon_top_" + index. Zero, negative and
                // higher ranks go to the text label.
                no.transform.FindChild("lab_NO").gameObject.SetActive(false);
                no.transform.FindChild("spx_NO").gameObject.SetActive(true);
                no.transform.FindChild("spx_NO").GetComponent<UISprite>().spriteName = "icon_top_" + qianshou.index;
            }
            else
            {
                no.transform.FindChild("lab_NO").gameObject.SetActive(true);
                no.transform.FindChild("spx_NO").gameObject.SetActive(false);
                no.transform.FindChild("lab_NO").GetComponent<UILabel>().text = qianshou.index.ToString();
            }
            //星星
            int x = -30 * (qianshou.starNum-1);
            // Stars are spaced 60 apart and centred on zero. For example, starNum 3 gives x = -60,
            // so the stars sit at -60, 0 and 60.
            for(int i = 0;i < qianshou.starNum;i ++)
            {
                GameObject obj = null;
                // A star left by an earlier init under the same name is reused instead of being
                // instantiated again.
                Transform trans = tranStarList.FindChild("start" + i);
                if (trans != null)
                {
                    obj = trans.gameObject;
                }
                else
                {
                    obj = Instantiate(prefab_star);
                }
                obj.name = "start" + i;
                obj.transform.parent = tranStarList;
                obj.transform.localScale = new Vector3(1, 1, 1);
                obj.transform.localPosition = new Vector3(x + 60 * i, 0, 0);
                obj.GetComponent<QianShouStarObj>().init(qianshou.uid1, qianshou.uid2);
            }
            // Children from index starNum upward are surplus stars from a longer earlier row.
            // Destroy is deferred until the end of the frame, so childCount stays stable while
            // this loop runs.
            if (tranStarList.childCount > qianshou.starNum)
            {
                for (int i = qianshou.starNum; i < tranStarList.childCount; i++)
                {
                    Transform trans = tranStarList.FindChild("start" + i);
                    Destroy(trans.gameObject);
                }
            }
        }

        public void ClickOnNanName()
        {
            UISeeOther.SeeOther(DontDestroy.game, nanUid);
        }

        public void ClickOnNvName()
        {
            UISeeOther.SeeOther(DontDestroy.game, nvUid);
        }
}
