/*
 * Fills the planet detail panel for the planet assigned through the planet property. The setter
 * calls OnPlanetDataSet, which writes the name, type line, orbit texts and theme icons, sets the
 * fade target to 0 and loads the star's static data. RefreshDynamicProperties then sums vein
 * amounts per type and lays out one pooled row per resource, plus an energy row when qualifying
 * veins exist; it does this work once per planet, until calculated is cleared again. Rows come
 * from a pool in which entries[i] is pool[i], so rows are reused rather than recreated. The unlock
 * subscription added on open is removed on close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class UIPlanetDetail : ManualBehaviour, IPointerEnterHandler, IEventSystemHandler, IPointerExitHandler
{
	public UIGame uiGame;

	[SerializeField]
	public RectTransform rectTrans;

	[SerializeField]
	public RectTransform briefRect;

	[SerializeField]
	public RectTransform briefContentRect;

	[SerializeField]
	public RectTransform planetBackContentRect;

	[SerializeField]
	public UIResAmountEntry entryPrafab;

	[SerializeField]
	public InputField nameInput;

	[SerializeField]
	public Text typeText;

	[SerializeField]
	public UIComboBox displayCombo;

	[SerializeField]
	public Image displayComboColorCard;

	[SerializeField]
	public RectTransform paramGroup;

	[SerializeField]
	public Text orbitRadiusValueText;

	[SerializeField]
	public Text orbitRadiusValueTextEx;

	[SerializeField]
	public Text orbitPeriodValueText;

	[SerializeField]
	public Text rotationPeriodValueText;

	[SerializeField]
	public Text inclinationValueText;

	[SerializeField]
	public Text longiAscValueText;

	[SerializeField]
	public Text obliquityValueText;

	[SerializeField]
	public Sprite sprite6;

	[SerializeField]
	public Sprite sprite8;

	[SerializeField]
	public Sprite sprite9;

	[SerializeField]
	public Sprite unknownResIcon;

	[SerializeField]
	public GameObject trslBg;

	[SerializeField]
	public GameObject imgBg;

	[SerializeField]
	public GameObject scrollBar;

	[SerializeField]
	public UIButton detailButton;

	[SerializeField]
	public CanvasGroup detailGroup;

	[SerializeField]
	public CanvasGroup briefGroup;

	[SerializeField]
	public RectTransform details;

	[SerializeField]
	public Text planetBrief;

	[SerializeField]
	public bool showDetailInfo;

	[SerializeField]
	public int defaultWidth;

	[SerializeField]
	public float widthWant;

	public float fade;

	public float fadeTarget;

	public int originHeight;

	public float toHeight;

	public float toWidth;

	public float heightWanted;

	[NonSerialized]
	public List<UIResAmountEntry> pool;

	[NonSerialized]
	public List<UIResAmountEntry> entries;

	public UIResAmountEntry tipEntry;

	public UIResAmountEntry speedTipEntry;

	/// <summary>
	/// Indexed by vein type 0–15. Once RefreshDynamicProperties builds the energy row, it holds
	/// derived values instead of raw amounts.
	/// </summary>
	public long[] veinAmounts;

	public int[] veinCounts;

	public HashSet<int> tmp_ids;

	public Color displayComboNormalColor;

	public Color displayComboFilterColor;

	public PlanetData _planet;

	/// <summary>
	/// Gate for RefreshDynamicProperties, cleared by OnPlanetDataSet; while it is true, refresh
	/// calls return without doing anything.
	/// </summary>
	public bool calculated;

	public PlanetData planet
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return this._planet;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// Resets the old planet's star data only when the star changes, so moving between
			// planets of the same star keeps that data loaded.
			if (this._planet != null && this._planet.star != null && this._planet.star != value.star)
			{
				this._planet.star.ResetStaticData();
			}
			this._planet = value;
			this.OnPlanetDataSet();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetResCount(int count)
	{
		// Growing the pool through GetEntry also adds those rows to entries, so the first loop can
		// already reach count. The second loop reattaches pooled rows, and the third detaches rows
		// from the end. SetResCount(0) detaches every row but keeps each one in pool.
		while (this.pool.Count < count)
		{
			this.GetEntry();
		}
		while (this.entries.Count < count)
		{
			UIResAmountEntry item = this.pool[this.entries.Count];
			item.rectTrans.SetParent(this.planetBackContentRect, false);
			this.entries.Add(item);
		}
		while (this.entries.Count > count)
		{
			this.entries[this.entries.Count - 1].transform.SetParent(null);
			this.entries.RemoveAt(this.entries.Count - 1);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnPlanetDataSet()
	{
		// Clearing calculated makes the RefreshDynamicProperties call further down rebuild the
		// rows for this planet.
		this.calculated = false;
		this.nameInput.text = this.planet.displayName;
		// The second format receives star index % 9 + 1 and planet index + 1; star index 10 with
		// planet index 2 gives 2 and 3.
		this.typeText.text = string.Concat(new string[]
		{
			this.planet.str_typing,
			" ",
			this.planet.str_size,
			"  ",
			Localization.Format("星球物理半径", (this.planet.realRadius / 1000f).ToString("0.0")),
			"  ",
			Localization.Format("星球经度", this.planet.star.index % 9L + 1L, this.planet.index + 1),
			"\n",
			this.planet.str_temperature,
			"℃ ",
			this.planet.str_rotationT,
			"  ",
			this.planet.str_landPercent,
			"  ",
			Localization.Format("覆盖浓度", this.planet.waterPercent.ToString("0.##"))
		});
		// Real orbit values appear only in the menu demo; in a game these fields show "...".
		if (DSPGame.IsMenuDemo)
		{
			this.orbitPeriodValueText.text = this.planet.orbitPeriodString;
			this.orbitRadiusValueText.text = this.planet.orbitRadiusString;
			this.orbitRadiusValueTextEx.text = this.planet.orbitRadiusStringEx;
		}
		else
		{
			this.orbitPeriodValueText.text = "...";
			this.orbitRadiusValueText.text = "...";
			this.orbitRadiusValueTextEx.text = "...";
		}
		this.rotationPeriodValueText.text = this.planet.rotationPeriodString;
		this.inclinationValueText.text = this.planet.orbitInclinationString + "  " + this.planet.obliquityString;
		this.longiAscValueText.text = this.planet.orbitLongitude;
		this.obliquityValueText.text = this.planet.obliquityString;
		ThemeProto themeProto = LDB.themes.Select(this.planet.theme);
		if (themeProto != null)
		{
			this.planetBrief.text = themeProto.briefIntroduction.Translate();
			// A surfaceMat that is neither empty nor "0" is parsed as an int model id and is also
			// used as the material path. int.Parse throws if the text is not numeric.
			if (!string.IsNullOrEmpty(themeProto.surfaceMat) && themeProto.surfaceMat != "0")
			{
				int id = int.Parse(themeProto.surfaceMat);
				this.planetMat.materialPath = themeProto.surfaceMat;
				this.planetMat.BuildIcon(false);
				this.iconSet.sprites[1] = this.planetMat.icon;
				// sprite6 goes into slot 5 only when the model lookup finds a record.
				if (LDB.models.Select(id) != null)
				{
					this.iconSet.sprites[5] = this.sprite6;
				}
			}
			else
			{
				// Otherwise the material comes from the maincraft model of the theme's first
				// preferred item; a missing model gives a null material path.
				ItemProto itemProto = LDB.items.Select(themeProto.preferItems[0]);
				if (itemProto.maincraft != null)
				{
					ModelProto modelProto = LDB.models.Select(itemProto.maincraft.ModelIndex);
					this.planetMat.materialPath = modelProto?.SurfaceMaterial;
					this.planetMat.BuildIcon(false);
					this.iconSet.sprites[1] = this.planetMat.icon;
					if (modelProto != null)
					{
						this.iconSet.sprites[5] = this.sprite6;
					}
				}
			}
			if (themeProto.iconSprite)
			{
				this.iconSet.sprites[0] = themeProto.iconSprite;
			}
			// The planet's map colour builds the colour icon shown in slot 2.
			this.planetColor.colors[0].mesh0Color = this.planet.realMapColor;
			this.planetColor.BuildIconTexture();
			this.iconSet.sprites[2] = this.planetColor.icon;
		}
		// Slots 8 and 9 and firstNormalSprite are set whether or not a theme was found.
		// RefreshIcon(0, false) then redraws starting from slot 0.
		this.iconSet.sprites[8] = this.sprite8;
		this.iconSet.sprites[9] = this.sprite9;
		this.iconSet.firstNormalSprite = 7;
		this.iconSet.RefreshIcon(0, false);
		this.RefreshDynamicProperties();
		// A target of 0 makes DoFade fade the panel out at 5 per second from its current level.
		this.fadeTarget = 0f;
		// LoadStaticData here is paired with ResetStaticData in _OnClose, or in the planet setter when
		// the next planet belongs to another star.
		if (this.planet.star != null)
		{
			this.planet.star.LoadStaticData();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RefreshDynamicProperties()
	{
		if (!this.calculated)
		{
			this.calculated = true;
			// Detaches every row first, so the GetEntry calls below take rows from pool index 0
			// onward, in order.
			this.SetResCount(0);
			Array.Clear(this.veinAmounts, 0, this.veinAmounts.Length);
			Array.Clear(this.veinCounts, 0, this.veinCounts.Length);
			for (int i = 0; i < this.planet.factory.veinCursor; i++)
			{
				if (this.planet.factory.veinPool[i].id > 0)
				{
					int type = (int)this.planet.factory.veinPool[i].type;
					// Only records with id > 0 and a type in 0–15 are counted, which keeps every
					// index inside the 16-slot arrays.
					if (type >= 0 && type < 16)
					{
						this.veinAmounts[type] += this.planet.factory.veinPool[i].amount;
						this.veinCounts[type]++;
					}
				}
			}
			// One row per type 1–15, so type 0 gets no row here and row order matches type order.
			// observed is set before valueString because that setter redraws through
			// DisplayStringBuilder, which shows "???" unless observed is true.
			for (int j = 1; j < 16; j++)
			{
				UIResAmountEntry entry = this.GetEntry();
				// A sand count of at least 1,000,000 reveals every type, whatever the exploration
				// history says.
				entry.observed = (GameMain.mainPlayer.sandCount >= 1000000L || GameMain.history.DeterminePlanetResource(this.planet.id, j));
				entry.overrideLabel = ((!entry.observed) ? "???" : null);
				entry.valueString = string.Format("{0:N0}", this.veinAmounts[j]);
				entry.DisplayStringBuilder();
			}
			// The energy row appears when type 0 or type 15 veins exist. Item 1120 is chosen if
			// any type 0 vein exists; otherwise 1030 is used.
			if (this.veinCounts[0] + this.veinCounts[15] > 0)
			{
				ItemProto itemProto = LDB.items.Select((this.veinCounts[0] > 0) ? 1120 : 1030);
				if (itemProto != null)
				{
					for (int k = 0; k < 16; k++)
					{
						// Overwrites the summed amounts: each slot becomes (count of that type +
						// count of type 15) × HeatValue × 2. With 3 type-0 veins, 1 type-15 vein
						// and HeatValue H, slot 0 becomes 8H and the row's first figure is 96H Wh.
						this.veinAmounts[k] = (this.veinCounts[k] + this.veinCounts[15]) * itemProto.HeatValue * 2;
					}
					UIResAmountEntry energyEntry = this.GetEntry();
					int key = 0;
					// Picks the smallest non-negative key not in tmp_ids.
					while (this.tmp_ids.Contains(key))
					{
						key++;
					}
					energyEntry.SetInfo(key, itemProto.name, itemProto.iconSprite, "", false, false, "0");
					energyEntry.valueString = string.Format("{0:N0}", 12L * this.veinAmounts[0]) + "Wh      " + string.Format("{0:N0}", 15L * this.veinAmounts[1]) + "Wh";
					energyEntry.DisplayStringBuilder();
				}
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public UIResAmountEntry GetEntry()
	{
		// Reuses pool[entries.Count] when a detached row exists. Otherwise it creates a row,
		// stretches it over the content rect by zeroing its offsets, and adds it to both lists at
		// the same index.
		if (this.pool.Count > this.entries.Count)
		{
			UIResAmountEntry result = this.pool[this.entries.Count];
			result.rectTrans.SetParent(this.planetBackContentRect, false);
			this.entries.Add(result);
			return result;
		}
		UIResAmountEntry newEntry = UnityEngine.Object.Instantiate<UIResAmountEntry>(this.entryPrafab);
		newEntry.rectTrans.SetParent(this.planetBackContentRect, false);
		newEntry.rectTrans.offsetMin = Vector2.zero;
		newEntry.rectTrans.offsetMax = Vector2.zero;
		this.pool.Add(newEntry);
		this.entries.Add(newEntry);
		return newEntry;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnCreate()
	{
		// 16 slots, one per vein type 0–15, matching how RefreshDynamicProperties indexes them.
		this.veinAmounts = new long[16];
		this.veinCounts = new int[16];
		this.tmp_ids = new HashSet<int>();
		this.pool = new List<UIResAmountEntry>();
		this.entries = new List<UIResAmountEntry>();
		this.nameInput.onEndEdit.AddListener(this.OnNameInputEndEdit);
		// The combo text colour found at creation is kept as the normal colour, and cyan serves as
		// the filter colour.
		this.displayComboNormalColor = this.displayCombo.transform.Find("Text").GetComponent<Text>().color;
		this.displayComboFilterColor = Color.cyan;
		// Every selection change in the combo is forwarded through OnDisplayFilterChange.
		this.displayCombo.Setup(this.uiGame.dysonmap.displayBuffSelection, 0, -1, delegate()
		{
			this.OnDisplayFilterChange();
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnDestroy()
	{
		this.nameInput.onEndEdit.RemoveAllListeners();
		this.pool.Clear();
		this.entries.Clear();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnOpen()
	{
		this.trslBg.SetActive(false);
		this.imgBg.SetActive(false);
		this.scrollBar.SetActive(false);
		// Detail mode fixes the width at 295 and shows the detail group. Brief mode shows the
		// brief group and pulls the content's right edge in by 10.
		if (this.showDetailInfo)
		{
			this.toWidth = this.widthWant = 295;
			this.briefGroup.alpha = 0f;
			this.detailGroup.alpha = 1f;
			this.briefRect.gameObject.SetActive(false);
			this.details.gameObject.SetActive(true);
			this.planetBackContentRect.offsetMax = new Vector2(0f, 0f);
		}
		else
		{
			this.briefGroup.alpha = 1f;
			this.detailGroup.alpha = 0f;
			this.briefRect.gameObject.SetActive(true);
			this.details.gameObject.SetActive(false);
			this.planetBackContentRect.offsetMax = new Vector2(-10f, 0f);
		}
		// Copies the global _VPMatrix as it is at open time; later changes do not reach
		// _PlanetDetailVPMatrix until the next open.
		Shader.SetGlobalMatrix("_PlanetDetailVPMatrix", Shader.GetGlobalMatrix("_VPMatrix"));
		// Resources.Load replaces the serialized sprites on every open.
		this.sprite6 = Resources.Load<Sprite>("Image/mat-icon");
		this.sprite8 = Resources.Load<Sprite>("icons/Entities/集装化学素材");
		this.sprite9 = Resources.Load<Sprite>("icons/Entities/化合物素材");
		// Paired with the removal in _OnClose, so the handler stops firing once the panel closes.
		this.uiGame.researchQueue.onUnlocked += this.OnTechUnlocked;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnTechUnlocked(int arg1, int arg2, bool arg3)
	{
		// Has an effect only while calculated is false, since RefreshDynamicProperties returns
		// early otherwise.
		this.RefreshDynamicProperties();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
		if (this.planet.star != null)
		{
			this.planet.star.ResetStaticData();
		}
		// Destroys the icons that BuildIcon and BuildIconTexture made for this planet; the next
		// planet builds new ones.
		if (this.planetMat.icon != null)
		{
			UnityEngine.Object.Destroy(this.planetMat.icon);
		}
		if (this.planetColor.icon != null)
		{
			UnityEngine.Object.Destroy(this.planetColor.icon);
		}
		this.uiGame.researchQueue.onUnlocked -= this.OnTechUnlocked;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnUpdate()
	{
		this.DoFade();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DoFade()
	{
		// The fade moves at 5 per second, so a full change takes 0.2 s, and fading out is checked
		// first.
		if (this.fade > this.fadeTarget)
		{
			this.FadeOut();
			return;
		}
		if (this.fade < this.fadeTarget)
		{
			this.FadeIn();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void FadeIn()
	{
		this.fade += Time.deltaTime * 5f;
		if (this.fade >= 1f)
		{
			this.fade = 1f;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void FadeOut()
	{
		this.fade -= Time.deltaTime * 5f;
		if (this.fade <= 0f)
		{
			this.fade = 0f;
			// At zero the panel is shut only when the star detail and star inspector are also
			// fading out, with both targets at or below 0.001; otherwise it stays open at zero
			// fade.
			if (this.uiGame.starDetail.fadeTarget <= 0.001f && this.uiGame.starInspector.fadeTarget <= 0.001f)
			{
				this.uiGame.ShutPlanetDetail(false);
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetToDefaultLayOut()
	{
		this.widthWant = this.defaultWidth;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnNameInputEndEdit(string str)
	{
		if (this.planet == null || this.planet.star == null)
		{
			return;
		}
		// Stars are grouped by nine: star index 20 gives group 2.
		int groupIndex = Mathf.FloorToInt(this.planet.star.index / 9f);
		// Only a changed name installs listeners, and each install removes every earlier listener
		// on both event systems, so only the latest edit is pending.
		if (str != this.planet.displayName)
		{
			this.uiGame.galaxyDetail.eventSystem.RemoveAllListeners();
			// The closures capture str and groupIndex now, but read the planet's ids when the
			// event fires. A planet without orbitAroundPlanet sends -1.
			this.uiGame.galaxyDetail.eventSystem.AddListener(delegate(BinaryReader r)
			{
				this.uiGame.galaxyDetail.OnNameInputEndEdit(new GalaxyDetailEventSystem.ENameInput
				{
					galaxyIndex = groupIndex,
					starNameId = this.planet.star.id,
					planetDisplayName = str,
					planetOrbitId = this.planet.orbitAroundPlanet?.id ?? -1,
					planetId = this.planet.id,
					displayNameId = this.planet.displayNameId,
					isStarMap = false
				});
			});
			this.uiGame.dysonmap.eventSystem.RemoveAllListeners();
			this.uiGame.dysonmap.eventSystem.AddListener(delegate(BinaryReader r)
			{
				this.uiGame.dysonmap.OnNameInputEndEdit(new DysonMapEventSystem.ENameInput
				{
					galaxyIndex = groupIndex,
					starNameId = this.planet.star.id,
					planetDisplayName = str,
					planetOrbitId = this.planet.orbitAroundPlanet?.id ?? -1,
					planetId = this.planet.id,
					displayNameId = this.planet.displayNameId,
					isStarMap = false
				});
			});
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnDisplayFilterChange()
	{
		if (this.uiGame != null && this.uiGame.galaxyDetail != null)
		{
			this.uiGame.galaxyDetail.OnDisplayFilterChange(this.displayCombo.section);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnPointerEnter(PointerEventData eventData)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnPointerExit(PointerEventData eventData)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnApplicationFocus(bool focus)
	{
		// Like OnTechUnlocked, this only rebuilds while calculated is false.
		this.RefreshDynamicProperties();
	}
}
