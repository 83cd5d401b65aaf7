// Stand-in for NGUI's UISprite, UIAtlas, UISpriteAnimation and UITexture (no NGUI here): names and values are kept; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public List<string> spriteList = new List<string>();
}

public class UISprite : UIWidget
{
	public string spriteName;
	public UIAtlas atlas;
	[SerializeField] float mFillAmount = 1f;

	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

// Steps the sprite through the atlas sprites whose names start with namePrefix, in name order.
public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public bool loop = true;
	[SerializeField] string mPrefix = "";
	List<string> mFrames = new List<string>();
	UIAtlas mAtlas;
	bool mDirty = true;
	int mIndex;
	float mDelta;

	public string namePrefix
	{
		get { return mPrefix; }
		set { if (mPrefix != value) { mPrefix = value ?? ""; mDirty = true; } }
	}

	void Update()
	{
		UISprite sprite = GetComponent<UISprite>();
		if (sprite == null) return;
		if (mDirty || mAtlas != sprite.atlas)
		{
			mDirty = false;
			mAtlas = sprite.atlas;
			mFrames.Clear();
			if (mAtlas != null)
				foreach (string n in mAtlas.spriteList)
					if (n.StartsWith(mPrefix)) mFrames.Add(n);
			mFrames.Sort(string.CompareOrdinal);
			mIndex = 0;
			mDelta = 0f;
			if (mFrames.Count > 0) sprite.spriteName = mFrames[0];
		}
		if (mFrames.Count < 2 || framesPerSecond <= 0) return;
		mDelta += RealTime.deltaTime;
		float rate = 1f / framesPerSecond;
		while (mDelta >= rate)
		{
			mDelta -= rate;
			if (++mIndex >= mFrames.Count)
			{
				if (!loop) { mIndex = mFrames.Count - 1; enabled = false; break; }
				mIndex = 0;
			}
		}
		sprite.spriteName = mFrames[mIndex];
	}
}

public class UITexture : UIWidget
{
	[SerializeField] Texture mTexture;

	// Art is blank here, so an unset texture reads as a blank one, as the prefab's assigned texture would.
	public Texture mainTexture
	{
		get { if (mTexture == null) mTexture = new Texture2D(2, 2); return mTexture; }
		set { mTexture = value; }
	}
}
