/*
 * Builds the space guide markers on each late update while the globe map is open. The markers
 * cover stars and planets that pass CheckVisible, planets with a message mark that pass it, and
 * ships and carriers in status 2. Each is turned into a position relative to the player and
 * written into the next pooled entry by SetEntry. guideCount runs through every SetEntry call and
 * is capped at kMaxObjectCnt; entries past the final count are hidden by ClipEntryPool and reused
 * on later frames. Object ids encode a star id × 200 plus a slot, which SetEntry decodes back into
 * galaxy.stars and planet indices. _OnInit caches the game objects the loop reads and must run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public partial class UISpaceGuide : ManualBehaviour
{
	[SerializeField]
	public RectTransform rectTrans;

	[SerializeField]
	public UISpaceGuideEntry entryPrefab;

	public List<UISpaceGuideEntry> entryPool;

	/// <summary>
	/// Number of entries filled on the previous frame.
	/// </summary>
	public int entryOpenedCount;

	[NonSerialized]
	public UIGame uiGame;

	[NonSerialized]
	public GameData gameData;

	[NonSerialized]
	public GameHistoryData history;

	[NonSerialized]
	public Player player;

	[NonSerialized]
	public Camera gameCamera;

	[NonSerialized]
	public AstroData[] astroPoses;

	[NonSerialized]
	public GalaxyData galaxy;

	[NonSerialized]
	public SpaceSector sector;

	[NonSerialized]
	public LogisticShipRenderer shipRenderer;

	[NonSerialized]
	public DFCarrierRenderer dfCarrierRenderer;

	[NonSerialized]
	public int mouseInStar;

	[NonSerialized]
	public int mouseInPlanet;

	[NonSerialized]
	public int mouseInMessage;

	/// <summary>
	/// Scratch values, overwritten for every object; after the loop they hold the last object's
	/// values.
	/// </summary>
	public VectorLF3 relPos;

	public Quaternion relRot;

	public const int kMaxObjectCnt = 1024;

	/// <summary>
	/// One slot per ship capacity entry; the loop lowers a slot when the ship's current distance is
	/// smaller.
	/// </summary>
	public float[] shipDistArray;

	public float[] dfCarrierDistArray;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool _OnInit()
	{
		this.uiGame = UIRoot.instance.uiGame;
		this.gameData = GameMain.data;
		this.history = GameMain.history;
		this.player = GameMain.mainPlayer;
		this.galaxy = this.gameData.galaxy;
		this.sector = this.gameData.spaceSector;
		this.astroPoses = this.galaxy.astroPoses;
		this.shipRenderer = this.gameData.galacticTransport.shipRenderer;
		this.dfCarrierRenderer = this.sector.dfCarrierRenderer;
		// Sized once at init from the renderer capacities; the loops index them by the same slot
		// numbers.
		this.shipDistArray = new float[this.shipRenderer.carCapacity];
		this.dfCarrierDistArray = new float[this.dfCarrierRenderer.capacity];
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnFree()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnRegEvent()
	{
		if (this.uiGame != null)
		{
			this.uiGame.onAstroNameChange += this.OnGalaxyAstroNameChange;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnUnregEvent()
	{
		if (this.uiGame != null)
		{
			this.uiGame.onAstroNameChange -= this.OnGalaxyAstroNameChange;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnLateUpdate()
	{
		// Runs only while the globe map is open; while it is closed, the markers are hidden.
		if (this.uiGame == null || this.uiGame.globemap == null || !this.uiGame.globemap.active)
		{
			this.CloseAllEntries();
			return;
		}
		// Hides every entry from last frame's count onward before refilling from index 0.
		this.ClipEntryPool(this.entryOpenedCount, true);
		int guideCount = 0;
		int i = 0;
		while (i < this.galaxy.starCount)
		{
			VectorLF3 starUPos = this.astroPoses[i * 200 + 100].uPosition;
			// Star poses are read at astro index i × 200 + 100. In exact arithmetic, rpos reduces
			// to relRot × (uPos − relativePos − player uPos) × 100, because showTargetPos appears
			// in both terms and cancels.
			Vector3 relVec = (starUPos - this.gameData.relativePos) * 100.0 - this.sector.showTargetPos;
			this.relPos = relVec * 0.01f;
			this.relRot = this.sector.relRot;
			VectorLF3 playerUPos = this.player.uPosition;
			Vector3 playerRel = playerUPos * 100.0 - this.sector.showTargetPos;
			Vector3 playerOffset = this.relRot * playerRel;
			Vector3 rpos = this.relRot * relVec - playerOffset;
			// A hovered star gets radius 8 instead of 2; planets use 0.5, or 2 when hovered.
			float radius = 2f;
			if (this.mouseInStar == this.galaxy.stars[i].id)
			{
				radius = 8f;
			}
			if (this.CheckVisible(0, this.galaxy.stars[i].id, starUPos, playerUPos))
			{
				this.SetEntry(ref guideCount, ESpaceGuideType.Star, this.galaxy.stars[i].id * 200 + 100, 0, rpos, radius);
			}
			for (int j = 0; j < this.galaxy.stars[i].planetCount; j++)
			{
				int planetAstroId = this.galaxy.stars[i].planets[j].id * 200;
				VectorLF3 planetUPos = this.astroPoses[planetAstroId].uPosition;
				// Planet guide ids are star id × 200 + planet slot + 1: star 3, slot 2 gives 603,
				// which SetEntry maps back to stars[3].planets[2].
				int guideObjId = this.galaxy.stars[i].id * 200 + j + 1;
				relVec = (planetUPos - this.gameData.relativePos) * 100.0 - this.sector.showTargetPos;
				this.relPos = relVec * 0.01f;
				this.relRot = this.sector.relRot;
				playerRel = playerUPos * 100.0 - this.sector.showTargetPos;
				playerOffset = this.relRot * playerRel;
				rpos = this.relRot * relVec - playerOffset;
				radius = 0.5f;
				if (this.mouseInPlanet == this.galaxy.stars[i].planets[j].id)
				{
					radius = 2f;
				}
				if (this.CheckVisible(0, guideObjId, planetUPos, playerUPos))
				{
					this.SetEntry(ref guideCount, ESpaceGuideType.Planet, guideObjId, 0, rpos, radius);
				}
				if (this.history.DetermineMessageMark(this.galaxy.starCount, this.galaxy.stars[i].planets[j].id))
				{
					// Message markers stand at the planet marker's place (rpos) and carry its id, from
					// which SetEntry finds this planet's message.
					radius = 2f;
					if (this.mouseInMessage == this.galaxy.stars[i].planets[j].id)
					{
						radius = 8f;
					}
					if (this.CheckVisible(0, guideObjId, planetUPos, playerUPos))
					{
						this.SetEntry(ref guideCount, ESpaceGuideType.Message, guideObjId, 0, rpos, radius);
					}
				}
			}
			i++;
		}
		if (this.shipRenderer != null)
		{
			for (int l = 0; l < this.shipRenderer.carCapacity; l++)
			{
				// Only ships in state 2 get a marker, and ships bypass CheckVisible.
				if (this.shipRenderer.carPool[l].state == 2)
				{
					VectorLF3 shipRel = this.shipRenderer.carPool[l].uPos - this.gameData.relativePos;
					this.relPos = shipRel * 100.0 - this.sector.showTargetPos;
					this.relRot = this.sector.relRot;
					VectorLF3 playerUPos = this.player.uPosition;
					Vector3 playerRel = playerUPos * 100.0 - this.sector.showTargetPos;
					Vector3 rpos = this.relRot * this.relPos - this.relRot * playerRel;
					float radius = 1f;
					if (Vector3.Distance(Vector3.zero, rpos) < this.shipDistArray[l])
					{
						this.shipDistArray[l] = Vector3.Distance(Vector3.zero, rpos);
					}
					// Ship ids are planetOrId × 200 + otherGId + 1, which SetEntry decodes as
					// stars[planetOrId].planets[otherGId].
					this.SetEntry(ref guideCount, ESpaceGuideType.Battery, this.shipRenderer.carPool[l].planetOrId * 200 + this.shipRenderer.carPool[l].otherGId + 1, 0, rpos, radius);
				}
			}
		}
		if (this.dfCarrierRenderer != null)
		{
			for (int m = 0; m < this.dfCarrierRenderer.capacity; m++)
			{
				// Only carriers with uStatus 2 get a marker; the id starId × 200 maps to
				// stars[starId].
				if (this.dfCarrierRenderer.pool[m].uStatus == 2)
				{
					VectorLF3 carrierRel = this.dfCarrierRenderer.pool[m].uPos - this.gameData.relativePos;
					this.relPos = carrierRel * 100.0 - this.sector.showTargetPos;
					this.relRot = this.sector.relRot;
					VectorLF3 playerUPos = this.player.uPosition;
					Vector3 playerRel = playerUPos * 100.0 - this.sector.showTargetPos;
					Vector3 rpos = this.relRot * this.relPos - this.relRot * playerRel;
					float radius = 1f;
					if (Vector3.Distance(Vector3.zero, rpos) < this.dfCarrierDistArray[m])
					{
						this.dfCarrierDistArray[m] = Vector3.Distance(Vector3.zero, rpos);
					}
					this.SetEntry(ref guideCount, ESpaceGuideType.DfSolar, this.dfCarrierRenderer.pool[m].starId * 200, 0, rpos, radius);
				}
			}
		}
		// Hides entries past this frame's count that are still active; the walk stops at the first
		// inactive one.
		this.ClipEntryPool(guideCount, false);
		this.entryOpenedCount = guideCount;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool CheckVisible(int pId0, int astroId, VectorLF3 upos, VectorLF3 camUPos)
	{
		bool visible = false;
		VectorLF3 relUPos = upos - this.gameData.relativePos;
		this.relPos = relUPos * 100.0 - this.sector.showTargetPos;
		this.relRot = this.sector.relRot;
		float dist = Vector3.Distance(this.relRot * this.relPos - this.relRot * (camUPos * 100.0 - this.sector.showTargetPos), Vector3.zero);
		// Within 80 scaled units (dist / 100) the object is visible: a dist of 5000 gives 50 and
		// passes.
		if (dist / 100.0 < 80.0)
		{
			visible = true;
		}
		else
		{
			// Beyond that, the object becomes visible when the dot product of its offset with the
			// rotated camera position, divided by 100, exceeds -300, or when both the
			// cross-product and dot tests against the rotated camera offset are positive.
			// Otherwise it stays hidden.
			float scaledDist = dist / 100f;
			if (scaledDist < 2000.0 && astroId % 200 == 0 && this.mouseInStar != astroId / 200 && this.mouseInMessage != astroId / 200)
			{
				visible = false;
			}
			if (scaledDist < 500.0 && astroId % 200 != 0 && this.mouseInStar != pId0 / 200 && this.mouseInPlanet != astroId / 200)
			{
				visible = false;
			}
			Vector3 rhs = Vector3.Cross(relUPos, camUPos);
			if (Vector3.Dot(relUPos, this.relRot * camUPos) / 100.0 > -300.0)
			{
				visible = true;
			}
			if (Vector3.Dot(rhs, Vector3.Cross(relUPos, this.relRot * (camUPos * 100.0 - this.sector.showTargetPos))) > 0f && Vector3.Dot(relUPos, this.relRot * (camUPos * 100.0 - this.sector.showTargetPos)) / 100.0 > 0.0)
			{
				visible = true;
			}
		}
		return visible;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetEntry(ref int _guidecnt, ESpaceGuideType _guideType, int _objId, int _itemId, Vector3 _rpos, float _radius)
	{
		// At 1024 entries the call returns without incrementing, so every later object this frame
		// is dropped.
		if (_guidecnt == kMaxObjectCnt)
		{
			return;
		}
		// Creates entries up to the requested index, each stretched over the guide rect with zero
		// offsets and position.
		while (this.entryPool.Count <= _guidecnt)
		{
			UISpaceGuideEntry newEntry = UnityEngine.Object.Instantiate<UISpaceGuideEntry>(this.entryPrefab);
			newEntry.rectTrans.SetParent(this.rectTrans, false);
			newEntry.rectTrans.offsetMin = Vector2.zero;
			newEntry.rectTrans.offsetMax = Vector2.zero;
			newEntry.rectTrans.anchoredPosition = Vector2.zero;
			this.entryPool.Add(newEntry);
		}
		// Replaces an entry whose object was destroyed, since Unity's == null is true for
		// destroyed objects.
		if (this.entryPool[_guidecnt] == null)
		{
			UISpaceGuideEntry replacement = UnityEngine.Object.Instantiate<UISpaceGuideEntry>(this.entryPrefab);
			replacement.rectTrans.SetParent(this.rectTrans, false);
			replacement.rectTrans.offsetMin = Vector2.zero;
			replacement.rectTrans.offsetMax = Vector2.zero;
			replacement.rectTrans.anchoredPosition = Vector2.zero;
			this.entryPool[_guidecnt] = replacement;
		}
		// objId / 200 is the index into galaxy.stars for every guide type.
		int starIndex = _objId / 200;
		if (_guideType == ESpaceGuideType.Star)
		{
			this.entryPool[_guidecnt].Set(this.galaxy.stars[starIndex], _rpos, _radius, 5000f);
		}
		else if (_guideType == ESpaceGuideType.Planet)
		{
			this.entryPool[_guidecnt].Set(this.galaxy.stars[starIndex].planets[_objId % 200 - 1], _rpos, _radius, 5000f);
		}
		else if (_guideType == ESpaceGuideType.Message)
		{
			// Uses the message whose planetId (star id × 100 + slot + 1) is the planet that objId
			// names, and planetId % 100 - 1 as the planet index. One must match, or FindIndex returns -1.
			int messageIndex = Array.FindIndex<MessageData>(this.history.globalMessages, (MessageData msg) => msg.planetId == _objId / 200 * 100 + _objId % 200);
			this.entryPool[_guidecnt].Set(this.history.globalMessages[messageIndex], this.galaxy.stars[starIndex].planets[this.history.globalMessages[messageIndex].planetId % 100 - 1], _rpos, _radius, 5000f);
		}
		else if (_guideType == ESpaceGuideType.Battery)
		{
			this.entryPool[_guidecnt].Set(this.galaxy.stars[starIndex].planets[_objId % 200 - 1], _rpos, _radius, 5000f);
		}
		else if (_guideType == ESpaceGuideType.DfSolar)
		{
			this.entryPool[_guidecnt].Set(this.galaxy.stars[starIndex], _rpos, _radius, 5000f);
		}
		_guidecnt++;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ClipEntryPool(int _guidecnt, bool all = false)
	{
		// With all set, hides every entry from the index to the end; otherwise it stops at the
		// first entry that is already inactive.
		while (_guidecnt < this.entryPool.Count && (all || this.entryPool[_guidecnt].gameObject.activeSelf))
		{
			this.entryPool[_guidecnt].gameObject.SetActive(false);
			this.entryPool[_guidecnt].uiguide = UISpaceGuideGuide.none;
			_guidecnt++;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CloseAllEntries()
	{
		// Starts at 0 without all, so the walk ends at the first inactive entry.
		this.ClipEntryPool(0, false);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DestroyAllEntries()
	{
		// Destroys each live entry object, then empties the pool and resets the count, so the next
		// frame rebuilds from nothing.
		if (this.entryPool != null)
		{
			foreach (UISpaceGuideEntry entry in this.entryPool)
			{
				if (entry != null)
				{
					UnityEngine.Object.Destroy(entry.gameObject);
				}
			}
			this.entryPool.Clear();
			this.entryOpenedCount = 0;
		}
	}
}
