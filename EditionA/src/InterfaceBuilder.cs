public partial class InterfaceBuilder : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Public, so Unity serializes it and shows it in the Inspector. It holds one of the two ACTION
    /// values declared just below.
    /// </summary>
    public InterfaceBuilder.ACTION action;
    /// <summary>
    /// Unity stores a serialized enum field as its integer value. Renumbering EXPORT_UI or
    /// IMPORT_UI would change what already saved scenes and prefabs load into the action field.
    /// </summary>
    public enum ACTION : int {
        EXPORT_UI = 0,
        IMPORT_UI = 1,
    }
    public string prefix = string.Empty;
    public string materialIphone = string.Empty;
    public string materialIpad = string.Empty;
    /// <summary>
    /// ImportQuadMgrMaterial passes this resource path to Resources.LoadAll for two resolutions,
    /// Resolution1024x768 and Resolution320x240, so editing it changes both. An empty string skips
    /// the load, and the GUIQuadMgr keeps whatever material it already had.
    /// </summary>
    public string material1024x768 = string.Empty;
    /// <summary>
    /// This path is loaded only when Version.BestFitResolution is Resolution1024x600. The string
    /// goes to Resources.LoadAll as it stands, and only the first Material found under it is used.
    /// </summary>
    public string material1024x600 = string.Empty;
    /// <summary>
    /// This path is loaded only for Resolution800x480. That is also the one resolution for which
    /// GetSizeBackground returns a fixed non-zero size.
    /// </summary>
    public string material800x480 = string.Empty;
    /// <summary>
    /// Two resolutions read this path: Resolution480x320 and Resolution960x640. The 960x640 case
    /// therefore draws from the same material as 480x320 and has no field of its own.
    /// </summary>
    public string material480x320 = string.Empty;
    /// <summary>
    /// This path is loaded for Resolution320x240_480320Resource, not for Resolution320x240.
    /// Resolution320x240 reads material1024x768 instead.
    /// </summary>
    public string material320x240 = string.Empty;
    /// <summary>
    /// Holds one quad's rectangle, UV origin, collider size and scale, all in float pixels.
    /// </summary>
    private struct GUIQuadObjectData {
        /// <summary>
        /// On input, x and y are the rectangle's top-left corner. ConvertToOriginalFormat rewrites
        /// them in place into a center point whose y is measured from the opposite screen edge.
        /// </summary>
        public float x;
        public float y;
        /// <summary>
        /// ConvertToOriginalFormat reads width and height to find the center and the amount of the
        /// v shift. It never writes them, so converting twice shifts by the same amounts twice.
        /// </summary>
        public float width;
        public float height;
        /// <summary>
        /// u and v are the texture origin in pixels. ConvertToOriginalFormat moves only v, by the
        /// full height, and leaves u unchanged.
        /// </summary>
        public float u;
        public float v;
        /// <summary>
        /// The collider size is kept apart from width and height, so a touch area can differ from
        /// the drawn quad. ConvertToOriginalFormat leaves both collider values unchanged.
        /// </summary>
        public float colliderWidth;
        public float colliderHeight;
        /// <summary>
        /// Scale factors for the two axes. Nothing inside this struct multiplies by them. The
        /// eight-argument constructor sets both to 1, and the ten-argument one takes them from the
        /// caller.
        /// </summary>
        public float scaleWidth;
        public float scaleHeight;
        /// <summary>
        /// Scale defaults to 1 in both directions when not given.
        /// </summary>
        public GUIQuadObjectData(float _x, float _y, float _width, float _height, float _u, float _v, float _cWidth, float _cHeight) {
            // All ten fields are assigned, including both scale fields set to 1 even though the
            // caller passes no scale. The value is therefore fully defined whichever constructor
            // is used.
            this.x = _x;
            this.y = _y;
            this.width = _width;
            this.height = _height;
            this.u = _u;
            this.v = _v;
            this.colliderWidth = _cWidth;
            this.colliderHeight = _cHeight;
            this.scaleWidth = 1f;
            this.scaleHeight = 1f;
        }
        /// <summary>
        /// The argument order matches the eight-argument form, with the two scale values added at
        /// the end. All ten parameters are float, so a call that swaps width and height, or the
        /// collider and scale pairs, still compiles and gives wrong values without any error.
        /// </summary>
        public GUIQuadObjectData(float _x, float _y, float _width, float _height, float _u, float _v, float _cWidth, float _cHeight, float _sWidth, float _sHeight) {
            this.x = _x;
            this.y = _y;
            this.width = _width;
            this.height = _height;
            this.u = _u;
            this.v = _v;
            this.colliderWidth = _cWidth;
            this.colliderHeight = _cHeight;
            this.scaleWidth = _sWidth;
            this.scaleHeight = _sHeight;
        }
        /// <summary>
        /// Shifts a top-left-based rectangle to its center and flips y against
        /// Version.SCREEN_HEIGHT. It also moves v down by the height. The method changes the
        /// instance it is called on, then returns a copy. Calling it twice on the same variable
        /// shifts the values twice.
        /// </summary>
        public InterfaceBuilder.GUIQuadObjectData ConvertToOriginalFormat() {
            // Resolution320x240_480320Resource is returned unchanged.
            if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource) {
            } else {
                // Example: x 10, width 20 gives x 20.
                this.x += this.width / 2f;
                // Example: y 5, height 10 with SCREEN_HEIGHT 320 gives y = 320 - 10 = 310.
                this.y = Version.SCREEN_HEIGHT - (this.y + this.height / 2f);
                // v moves by the full height, not half, so the UV origin ends up at the opposite
                // edge.
                this.v += this.height;
            }
            // The struct is a value type, so return this hands back a copy. Changing the returned
            // value later does not touch the caller's variable, although the earlier += steps have
            // already changed that variable. Called on a temporary, such as a value returned from
            // a property, only the temporary is changed.
            return this;
        }
    }
    /// <summary>
    /// Start reads this flag. When it is already true as Start runs, ForceStart is skipped and the
    /// component is not disabled.
    /// </summary>
    private bool isExecutedStart;
    /// <summary>
    /// Static, so one table is shared by every InterfaceBuilder instance and every caller of
    /// GetUIPos. It stays null until CreateUIPosList first runs. The field is public, so assigning
    /// null from outside makes the next GetUIPos build a fresh table for the resolution current at
    /// that moment.
    /// </summary>
    public static UnityEngine.Vector2[] uiPosList;
    /// <summary>
    /// Each value doubles as an index into uiPosList. Most slots hold positions, but
    /// INGAME_ACTION_BAR_SIZE and MORE_FLEET_STAR_SIZE hold a size or a step, and
    /// INGAME_DIGIT_CHAR_INIT_UV holds a texture origin. The same Vector2 slot therefore means
    /// different things at different indices.
    /// </summary>
    public enum UI_INDEX : int {
        INGAME_POINTLIST1 = 0,
        INGAME_POINTLIST2 = 1,
        INGAME_POINTLIST3 = 2,
        INGAME_POINTLIST4 = 3,
        INGAME_POINTLIST5 = 4,
        INGAME_ACTION_PT = 5,
        INGAME_STAT_SCORE1 = 6,
        INGAME_STAT_SCORE2 = 7,
        INGAME_STAT_SCORE3 = 8,
        INGAME_STAT_SCORE4 = 9,
        INGAME_STAT_TURN1 = 10,
        INGAME_STAT_TURN2 = 11,
        INGAME_OPTION_RETURN_BUTTON = 12,
        INGAME_OPTION_SFX_TOUCH = 13,
        INGAME_OPTION_MUSIC_TOUCH = 14,
        INGAME_OPTION_SEN_TOUCH = 15,
        INGAME_RANK_BUTTON = 16,
        INGAME_BACK_BUTTON = 17,
        INGAME_END_TURN = 18,
        INGAME_ACTION_BACK = 19,
        INGAME_ACTION_MOVE = 20,
        INGAME_ACTION_WEAPON = 21,
        INGAME_INPUT_BUTTON = 22,
        INGAME_ACTION_BAR_SIZE = 23,
        INGAME_DIGIT_CHAR_INIT_UV = 24,
        MORE_LEFT_ARROW = 25,
        MORE_RIGHT_ARROW = 26,
        MORE_FLEET_LEFT_ARROW = 27,
        MORE_FLEET_RIGHT_ARROW = 28,
        MORE_TUT_P2_ITEM3 = 29,
        MORE_TUT_P2_ITEM4 = 30,
        MORE_TUT_P2_ITEM5 = 31,
        MORE_TUT_P2_ITEM6 = 32,
        MORE_FLEET_STAR_INIT = 33,
        MORE_FLEET_STAR_SIZE = 34,
        MORE_BG = 35,
        RANK_LEFT_ARROW = 36,
        RANK_RIGHT_ARROW = 37,
        POPUP_TAP_RED_ON = 38,
        POPUP_TAP_RED_OFF = 39,
        POPUP_TAP_YELLOW_ON = 40,
        POPUP_TAP_YELLOW_OFF = 41,
        POPUP_TAP_BLUE_ON = 42,
        POPUP_TAP_BLUE_OFF = 43,
        /// <summary>
        /// TOTAL_COUNT is a count, not a slot. The real entries run from 0 to 43, so the value 44
        /// equals the array length and is one past the last valid index.
        /// </summary>
        TOTAL_COUNT = 44,
    }
    /// <summary>
    /// Returns the background size for the current resolution. Only resolutions 2 and 4 give a
    /// non-zero size. Callers for the other resolutions get (0, 0), which turns size-based offsets
    /// into plain offsets from bgPos.
    /// </summary>
    public static UnityEngine.Vector2 GetSizeBackground {
        // Each read checks Version.BestFitResolution again and returns a new Vector2. Nothing is
        // cached, so the result follows the resolution current at the time of the call.
        get {
            if (Version.BestFitResolution == SupportedResolution.Resolution1024x768) {
                return new UnityEngine.Vector2(0f, 0f);
            }
            if (Version.BestFitResolution == SupportedResolution.Resolution1024x600) {
                return new UnityEngine.Vector2(0f, 0f);
            }
            if (Version.BestFitResolution == SupportedResolution.Resolution800x480) {
                // Only the Resolution800x480 branch of CreateUIPosList turns these values into
                // offsets from bgPos. It uses the 175 in y for many entries, and half of 376,
                // which is 188, for the fleet arrows and the first fleet star.
                return new UnityEngine.Vector2(376f, 175f);
            }
            if (Version.BestFitResolution == SupportedResolution.Resolution480x320) {
                return new UnityEngine.Vector2(0f, 0f);
            }
            if (Version.BestFitResolution == SupportedResolution.Resolution960x640) {
                return new UnityEngine.Vector2(0f, 0f);
            }
            // This is the only case that depends on the live screen, so its result changes if
            // Screen.width or Screen.height changes between reads. The Resolution320x240 branch of
            // CreateUIPosList does not read this property.
            if (Version.BestFitResolution == SupportedResolution.Resolution320x240) {
                // Integer halves of the live screen size. For example, 1024x768 gives (512, 384),
                // and 1023 wide gives 511.
                return new UnityEngine.Vector2(((float)(UnityEngine.Screen.width / 2)), ((float)(UnityEngine.Screen.height / 2)));
            }
            // Reached for Resolution320x240_480320Resource and for any resolution value not tested
            // above. Both get a zero size.
            return new UnityEngine.Vector2(0f, 0f);
        }
    }
    /// <summary>
    /// Only Resolution800x480 has a non-zero ranking background size, (310, 125).
    /// </summary>
    public static UnityEngine.Vector2 GetSizeRankingBackground {
        // Like GetSizeBackground, it checks the resolution again and builds a new Vector2 on each
        // read. CreateUIPosList does not read this property.
        get {
            if (Version.BestFitResolution == SupportedResolution.Resolution1024x768) {
                return new UnityEngine.Vector2(0f, 0f);
            }
            if (Version.BestFitResolution == SupportedResolution.Resolution1024x600) {
                return new UnityEngine.Vector2(0f, 0f);
            }
            if (Version.BestFitResolution == SupportedResolution.Resolution800x480) {
                return new UnityEngine.Vector2(310f, 125f);
            }
            if (Version.BestFitResolution == SupportedResolution.Resolution480x320) {
                return new UnityEngine.Vector2(0f, 0f);
            }
            if (Version.BestFitResolution == SupportedResolution.Resolution960x640) {
                return new UnityEngine.Vector2(0f, 0f);
            }
            if (Version.BestFitResolution == SupportedResolution.Resolution320x240) {
                return new UnityEngine.Vector2(0f, 0f);
            }
            return new UnityEngine.Vector2(0f, 0f);
        }
    }
    /// <summary>
    /// Awake runs before Start, so the material is swapped before any Start code of this component
    /// runs.
    /// </summary>
    private void Awake() {
        // Unity calls Awake even when this component starts disabled, as long as its GameObject is
        // active. The material swap therefore runs whatever the enabled flag is, and it uses
        // Version.BestFitResolution as it stands at that moment.
        this.ImportQuadMgrMaterial();
    }
    /// <summary>
    /// This runs the start work at most once. If isExecutedStart is already set, it returns and
    /// leaves the component enabled.
    /// </summary>
    private void Start() {
        // Unity calls Start at most once per component instance. This guard therefore changes the
        // outcome only when isExecutedStart is already true by the time Start first runs.
        if (this.isExecutedStart) {
            return ;
        }
        // If ForceStart throws, the line that disables the component is never reached, and the
        // component stays enabled.
        this.ForceStart();
        // Disabling the component stops Update and similar per-frame calls from Unity. The
        // GameObject itself stays active.
        this.enabled = false;
    }
    /// <summary>
    /// The root is set first. The GetComponentsInChildren overload then returns every GUIQuadObj
    /// below it, inactive ones included, so children switched off earlier are switched on again,
    /// and each of their GameObjects is set to the same state.
    /// </summary>
    private void EnableGameObjectWithChildren(bool enabled) {
        // The root's state is set before its children are searched. The search below passes true
        // to include inactive objects, so it still finds every child even when enabled is false
        // and the root has just been switched off.
        this.gameObject.active = enabled;
        // The returned array also holds a GUIQuadObj on this GameObject itself, if there is one.
        // The root can then be set a second time, to the same value.
        UnityEngine.Component[] components = this.gameObject.GetComponentsInChildren(typeof(GUIQuadObj), true);
        // With no GUIQuadObj below the root, the array is empty and only the root changes. A child
        // GameObject without a GUIQuadObj keeps its own state, because only objects that carry one
        // are touched.
        for (int i = 0; i < components.Length; i++) {
            ((GUIQuadObj)components[i]).gameObject.active = enabled;
        }
    }
    /// <summary>
    /// Picks the material name that matches the resolution and loads it into the GUIQuadMgr on the
    /// same GameObject. An empty name leaves the current material in place. If no GUIQuadMgr is
    /// present, quadMgr is null and the assignment throws.
    /// </summary>
    private void ImportQuadMgrMaterial() {
        // The as cast gives null when this GameObject has no GUIQuadMgr. The null matters only
        // once a branch below tries to assign a material, so a missing GUIQuadMgr passes silently
        // when the name for the current resolution is empty.
        GUIQuadMgr quadMgr = this.gameObject.GetComponent(typeof(GUIQuadMgr)) as GUIQuadMgr;
        // The checks form one else-if chain, so at most one material is loaded per call. For
        // example, with Resolution800x480 and a non-empty material800x480, only that path is
        // loaded. With a resolution that no branch tests, nothing is loaded and the manager keeps
        // its material.
        if (Version.BestFitResolution == SupportedResolution.Resolution1024x768) {
            if (0 < this.material1024x768.Length) {
                // Only the first loaded Material is used. If nothing is found under that name,
                // LoadAll returns an empty array and [0] throws IndexOutOfRangeException.
                quadMgr.material = (UnityEngine.Material)UnityEngine.Resources.LoadAll(this.material1024x768, typeof(UnityEngine.Material))[0];
            }
        } else if (Version.BestFitResolution == SupportedResolution.Resolution1024x600) {
            // The 0 < Length test is the emptiness check. A null string would throw
            // NullReferenceException here instead of being skipped.
            if (0 < this.material1024x600.Length) {
                quadMgr.material = (UnityEngine.Material)UnityEngine.Resources.LoadAll(this.material1024x600, typeof(UnityEngine.Material))[0];
            }
        } else if (Version.BestFitResolution == SupportedResolution.Resolution800x480) {
            if (0 < this.material800x480.Length) {
                quadMgr.material = (UnityEngine.Material)UnityEngine.Resources.LoadAll(this.material800x480, typeof(UnityEngine.Material))[0];
            }
        } else if (Version.BestFitResolution == SupportedResolution.Resolution480x320) {
            if (0 < this.material480x320.Length) {
                quadMgr.material = (UnityEngine.Material)UnityEngine.Resources.LoadAll(this.material480x320, typeof(UnityEngine.Material))[0];
            }
        } else if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource) {
            // Resolution320x240_480320Resource is the only case that reads material320x240.
            if (0 < this.material320x240.Length) {
                quadMgr.material = (UnityEngine.Material)UnityEngine.Resources.LoadAll(this.material320x240, typeof(UnityEngine.Material))[0];
            }
        } else if (Version.BestFitResolution == SupportedResolution.Resolution960x640) {
            // Resolution960x640 reads the material480x320 field, the same path used for
            // Resolution480x320.
            if (0 < this.material480x320.Length) {
                quadMgr.material = (UnityEngine.Material)UnityEngine.Resources.LoadAll(this.material480x320, typeof(UnityEngine.Material))[0];
            }
        } else if (Version.BestFitResolution == SupportedResolution.Resolution320x240) {
            // Resolution320x240 reads material1024x768, the same path the Resolution1024x768 case
            // loads.
            if (0 < this.material1024x768.Length) {
                quadMgr.material = (UnityEngine.Material)UnityEngine.Resources.LoadAll(this.material1024x768, typeof(UnityEngine.Material))[0];
            }
        }
    }
    /// <summary>
    /// Logs each GUIQuadObj below this object in the order position, width, height, UV, collider
    /// size. The count line comes first, so the output can be checked against it.
    /// </summary>
    private void ExportGUIQuadObj() {
        // The one-argument overload skips inactive objects, unlike the search in
        // EnableGameObjectWithChildren. GUIQuadObj components on switched-off objects are neither
        // counted nor logged.
        UnityEngine.Component[] list = this.gameObject.GetComponentsInChildren(typeof(GUIQuadObj));
        // The logged count is the length of that filtered array, so it equals the number of
        // per-object lines that follow.
        UnityEngine.Debug.Log("[InterfaceBuilder]ExportGUIQuadObj - list.Length:" + list.Length);
        for (int i = 0; i < list.Length; i++) {
            // Each element is cast to GUIQuadObj again for every field. The cast cannot fail,
            // because the array was filtered by that type.
            UnityEngine.Component uiComp = list[i];
            // The values are separated by ", " in the same order as the GUIQuadObjectData
            // constructor arguments.
            UnityEngine.Debug.Log(uiComp.gameObject.name + ": " + ((GUIQuadObj)uiComp).mLocation.x + ", " + ((GUIQuadObj)uiComp).mLocation.y + ", " + ((GUIQuadObj)uiComp).mWidth + ", " + ((GUIQuadObj)uiComp).mHeight + ", " + ((GUIQuadObj)uiComp).mUV.x + ", " + ((GUIQuadObj)uiComp).mUV.y + ", " + ((GUIQuadObj)uiComp).mColliderSize.x + ", " + ((GUIQuadObj)uiComp).mColliderSize.y);
        }
    }
    /// <summary>
    /// Converts a layout point into screen space. For Resolution320x240_480320Resource it scales the point around (240,
    /// 160) by 0.66 and re-centers it on the real screen. For every other resolution it only flips
    /// y against Version.SCREEN_HEIGHT. It returns a modified copy; the caller's vector is not
    /// changed.
    /// </summary>
    private static UnityEngine.Vector2 ConvertFromBottomLeftAlignment(UnityEngine.Vector2 src) {
        // Version.BestFitResolution is read on every call. CreateUIPosList calls this method only
        // from its Resolution1024x768 and Resolution1024x600 branches, so those calls always take
        // the plain y-flip path below.
        if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource) {
            UnityEngine.Vector2 _src = default(UnityEngine.Vector2);
            // Take the distance from (240, 160) before scaling. Example: (368, 41) gives (-128,
            // 119), which becomes (-84.48, 78.54) after the 0.66 factor.
            _src.x = 240f - src.x;
            _src.y = 160f - src.y;
            // The same factor on both axes keeps the layout's proportions. Every distance from
            // (240, 160) shrinks to 66 percent before the point is re-centered.
            float scaleDownX = 0.66f;
            float scaleDownY = 0.66f;
            _src.x = _src.x * scaleDownX;
            _src.y = _src.y * scaleDownY;
            // Screen.width / 2 is integer division before the float subtraction, so an odd width
            // loses half a pixel. On 320x240 the example above becomes (244.48, 41.46).
            src.x = UnityEngine.Screen.width / 2 - _src.x;
            // y uses the same sign handling, so a layout y below 160 stays below the center in
            // value. On a 240-high screen, y 41 becomes 120 - 78.54 = 41.46.
            src.y = UnityEngine.Screen.height / 2 - _src.y;
        } else {
            // This is a plain y flip. For example, with SCREEN_HEIGHT 768, (368, 41) becomes (368,
            // 727).
            src.y = Version.SCREEN_HEIGHT - src.y;
        }
        return src;
    }
    /// <summary>
    /// The index is used directly as an array subscript. TOTAL_COUNT or any value outside 0..43
    /// throws IndexOutOfRangeException.
    /// </summary>
    public static UnityEngine.Vector2 GetUIPos(InterfaceBuilder.UI_INDEX index) {
        // This runs on every lookup. After the first build it only performs the null check and
        // returns, so a lookup stays cheap.
        InterfaceBuilder.CreateUIPosList();
        // An index that the chosen branch never assigned returns (0, 0) without any error. A
        // missing entry therefore shows up as a zero position, not as an exception.
        return InterfaceBuilder.uiPosList[((int)index)];
    }
    /// <summary>
    /// Builds the shared static table once, on first use, for the resolution current at that
    /// moment. A later change of Version.BestFitResolution or of screen size is not reflected.
    /// Entries that a branch does not assign stay (0, 0). An unmatched resolution value leaves the
    /// whole table at (0, 0).
    /// </summary>
    public static void CreateUIPosList() {
        // This null check lets GetUIPos be called inside the branches below without restarting the
        // build. Resetting uiPosList to null is the only shown way to force a rebuild.
        if (InterfaceBuilder.uiPosList == null) {
            // The table size comes from TOTAL_COUNT. A new UI_INDEX value must be placed before
            // TOTAL_COUNT, or GetUIPos will index past the end.
            InterfaceBuilder.uiPosList = new UnityEngine.Vector2[(int)InterfaceBuilder.UI_INDEX.TOTAL_COUNT];
            // The nested ifs form one chain over the resolution read at this moment, so exactly
            // one branch fills the table, or none does. In this first branch,
            // ConvertFromBottomLeftAlignment always takes its y-flip path, because the resolution
            // here is not Resolution320x240_480320Resource.
            if (Version.BestFitResolution == SupportedResolution.Resolution1024x768) {
                // In branches 0 and 1 most positions are layout coordinates passed through
                // ConvertFromBottomLeftAlignment. Sizes, UV origins and popup entries are stored
                // as written.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST1)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(368f, 41f));
                // The point-list x values step by 59 (368, 427, 486, 545, 604). All five share
                // layout y 41, so after the flip they share one screen row. The 800x480 branch
                // uses the same 59 step.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST2)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(427f, 41f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST3)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(486f, 41f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST4)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(545f, 41f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST5)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(604f, 41f));
                // ACTION_PT sits 3 to the left of POINTLIST1 on the same layout row.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_PT)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(365f, 41f));
                // The four score positions step by 20 in x along layout row 38.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE1)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(708f, 38f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE2)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(728f, 38f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE3)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(748f, 38f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE4)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(768f, 38f));
                // The two turn positions also step by 20, at x 275 and 295 on the same row as the
                // scores.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN1)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(275f, 38f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN2)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(295f, 38f));
                // RETURN_BUTTON, RANK_BUTTON and INPUT_BUTTON lie within a few pixels of one
                // another: x 403, 434 and 432, y 636 to 638.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_RETURN_BUTTON)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(403f, 637f));
                // The three option touch areas share x 442, at layout y 324, 399 and 473. After
                // the flip their vertical order reverses, so SFX ends up with the largest y.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SFX_TOUCH)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(442f, 324f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_MUSIC_TOUCH)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(442f, 399f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SEN_TOUCH)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(442f, 473f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_RANK_BUTTON)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(434f, 636f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_BACK_BUTTON)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(163f, 630f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_END_TURN)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(460f, 437f));
                // The action-bar buttons have layout y near 742. After the flip they sit at
                // SCREEN_HEIGHT - 742, SCREEN_HEIGHT - 743 and SCREEN_HEIGHT - 729; with a
                // SCREEN_HEIGHT of 768 that would be 26, 25 and 39.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BACK)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(32f, 742f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_MOVE)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(150f, 743f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_WEAPON)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(265f, 729f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_INPUT_BUTTON)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(432f, 638f));
                // This is a size, not a position, so it is not converted. Only its y (61) is set.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BAR_SIZE)] = new UnityEngine.Vector2(0f, 61f);
                // This is a texture coordinate, so it is stored without screen conversion.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_DIGIT_CHAR_INIT_UV)] = new UnityEngine.Vector2(716f, 280f);
                // The two MORE arrows are converted like positions. Their layout x values are 223
                // apart, and their y values differ by 3.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_LEFT_ARROW)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(396f, 609f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_RIGHT_ARROW)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(619f, 612f));
                // The fleet arrows are 256 apart in x and 3 apart in layout y. Both are converted,
                // so their screen y follows SCREEN_HEIGHT.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_LEFT_ARROW)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(539f, 219f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_RIGHT_ARROW)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(795f, 222f));
                // The tutorial entries are (0, 0) in this branch. Only resolutions 3, 5 and 6 give
                // them real positions.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM3)] = new UnityEngine.Vector2(0f, 0f);
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM4)] = new UnityEngine.Vector2(0f, 0f);
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM5)] = new UnityEngine.Vector2(0f, 0f);
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM6)] = new UnityEngine.Vector2(0f, 0f);
                // The first fleet star is a converted position. Each following star is offset by
                // the raw step stored in MORE_FLEET_STAR_SIZE.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_INIT)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(659f, 283f));
                // This is a per-star step, stored raw. The negative y is kept as given.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_SIZE)] = new UnityEngine.Vector2(35f, -36f);
                // This is computed from the live screen size using integer halves. For example,
                // 1024x768 gives (512, 359).
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_BG)] = new UnityEngine.Vector2(((float)(UnityEngine.Screen.width / 2)), ((float)((UnityEngine.Screen.height / 2) - 25)));
                // The rank arrows share layout row 262 and are 255 apart in x.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_LEFT_ARROW)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(539f, 262f));
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_RIGHT_ARROW)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(794f, 262f));
                // The popup entries are stored raw, with no screen conversion.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_ON)] = new UnityEngine.Vector2(423f, 122f);
                // The ON entries sit at x 423 and the OFF entries at x 666. The three colors step
                // down by 61 rows: 122, 183, 244.
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_OFF)] = new UnityEngine.Vector2(666f, 122f);
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_ON)] = new UnityEngine.Vector2(423f, 183f);
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_OFF)] = new UnityEngine.Vector2(666f, 183f);
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_ON)] = new UnityEngine.Vector2(423f, 244f);
                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_OFF)] = new UnityEngine.Vector2(666f, 244f);
            } else {
                // Most values here copy the Resolution1024x768 branch exactly. Only
                // MORE_LEFT_ARROW and MORE_RIGHT_ARROW differ; they are computed from bgPos and
                // the background size.
                if (Version.BestFitResolution == SupportedResolution.Resolution1024x600) {
                    // These flips use Version.SCREEN_HEIGHT, while MORE_BG below uses
                    // Screen.height. The two heights come from different sources, so if they
                    // disagree, the converted entries and the bgPos-based arrows follow different
                    // heights.
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST1)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(368f, 41f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST2)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(427f, 41f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST3)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(486f, 41f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST4)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(545f, 41f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST5)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(604f, 41f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_PT)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(365f, 41f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE1)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(708f, 38f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE2)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(728f, 38f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE3)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(748f, 38f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE4)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(768f, 38f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN1)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(275f, 38f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN2)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(295f, 38f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_RETURN_BUTTON)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(403f, 637f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SFX_TOUCH)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(442f, 324f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_MUSIC_TOUCH)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(442f, 399f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SEN_TOUCH)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(442f, 473f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_RANK_BUTTON)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(434f, 636f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_BACK_BUTTON)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(163f, 630f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_END_TURN)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(460f, 437f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BACK)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(32f, 742f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_MOVE)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(150f, 743f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_WEAPON)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(265f, 729f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_INPUT_BUTTON)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(432f, 638f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BAR_SIZE)] = new UnityEngine.Vector2(0f, 61f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_DIGIT_CHAR_INIT_UV)] = new UnityEngine.Vector2(716f, 280f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_BG)] = new UnityEngine.Vector2(((float)(UnityEngine.Screen.width / 2)), ((float)((UnityEngine.Screen.height / 2) - 25)));
                    // bgPos is read back through GetUIPos after MORE_BG is written on the line
                    // above. uiPosList is already non-null here, so GetUIPos's call to
                    // CreateUIPosList returns at once and does not rebuild the list. Moving this
                    // read above the MORE_BG write would give (0, 0).
                    UnityEngine.Vector2 bgPos = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_BG);
                    // For Resolution1024x600 GetSizeBackground returns (0, 0), so this becomes x =
                    // Screen.width/2 - 75 and y = bgPos.y - 50. On a 1024x600 screen bgPos is
                    // (512, 275), which gives (437, 225). Unlike the Resolution1024x768 branch, these
                    // arrows are not passed through ConvertFromBottomLeftAlignment.
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_LEFT_ARROW)] = new UnityEngine.Vector2(((UnityEngine.Screen.width / 2) + (InterfaceBuilder.GetSizeBackground.x / 2f) - 75f), ((bgPos.y + InterfaceBuilder.GetSizeBackground.y) - 20f - 30f));
                    // The right arrow mirrors the left arrow at +75 but sits 20 higher: y =
                    // bgPos.y + size.y - 30. For 1024x600 with a (0, 0) background size that is
                    // (587, 245).
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_RIGHT_ARROW)] = new UnityEngine.Vector2(((UnityEngine.Screen.width / 2) + (InterfaceBuilder.GetSizeBackground.x / 2f) + 75f), ((bgPos.y + InterfaceBuilder.GetSizeBackground.y) - 30f));
                    // The fleet and rank arrows go back to the converted literal values of the
                    // Resolution1024x768 branch, so they do not move with bgPos.
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_LEFT_ARROW)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(539f, 219f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_RIGHT_ARROW)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(795f, 222f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM3)] = new UnityEngine.Vector2(0f, 0f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM4)] = new UnityEngine.Vector2(0f, 0f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM5)] = new UnityEngine.Vector2(0f, 0f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM6)] = new UnityEngine.Vector2(0f, 0f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_INIT)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(659f, 283f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_SIZE)] = new UnityEngine.Vector2(35f, -36f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_LEFT_ARROW)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(539f, 262f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_RIGHT_ARROW)] = InterfaceBuilder.ConvertFromBottomLeftAlignment(new UnityEngine.Vector2(794f, 262f));
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_ON)] = new UnityEngine.Vector2(423f, 122f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_OFF)] = new UnityEngine.Vector2(666f, 122f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_ON)] = new UnityEngine.Vector2(423f, 183f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_OFF)] = new UnityEngine.Vector2(666f, 183f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_ON)] = new UnityEngine.Vector2(423f, 244f);
                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_OFF)] = new UnityEngine.Vector2(666f, 244f);
                } else {
                    // Nothing in this branch is converted. Every position is an offset from bgPos,
                    // from Screen.height, or a fixed number, so the layout follows the live screen
                    // size.
                    if (Version.BestFitResolution == SupportedResolution.Resolution800x480) {
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_BG)] = new UnityEngine.Vector2(((float)(UnityEngine.Screen.width / 2)), ((float)((UnityEngine.Screen.height / 2) - 25)));
                        // Same read-back rule as the Resolution1024x600 branch. MORE_BG must be stored
                        // before this line, or every position below is built from (0, 0).
                        UnityEngine.Vector2 bgPos = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_BG);
                        // All point-list entries share the base x = bgPos.x - 144 (-357 + 213) and
                        // the row y = Screen.height - 40. On 800x480, bgPos is (400, 215), so
                        // POINTLIST1 is (256, 440). The later entries step by 59: 315, 374, 433,
                        // 492.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST1)] = new UnityEngine.Vector2((bgPos.x - 357 + 213), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST2)] = new UnityEngine.Vector2(((float)((bgPos.x - 357 + 213) + 59)), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST3)] = new UnityEngine.Vector2(((float)((bgPos.x - 357 + 213) + 118)), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST4)] = new UnityEngine.Vector2(((float)((bgPos.x - 357 + 213) + 177)), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST5)] = new UnityEngine.Vector2(((float)((bgPos.x - 357 + 213) + 236)), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        // ACTION_PT uses the base bgPos.x - 257. On 800x480 that gives (143, 440),
                        // which is 113 left of POINTLIST1 on the same row.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_PT)] = new UnityEngine.Vector2((bgPos.x - 357 + 100), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        // The scores start at bgPos.x + 195 and step by 20. On 800x480 their x
                        // values are 595, 615, 635 and 655, all at y 440.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE1)] = new UnityEngine.Vector2((bgPos.x + 195), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE2)] = new UnityEngine.Vector2(((float)((bgPos.x + 195) + 20)), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE3)] = new UnityEngine.Vector2(((float)((bgPos.x + 195) + 40)), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE4)] = new UnityEngine.Vector2(((float)((bgPos.x + 195) + 60)), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        // The turn entries sit at bgPos.x - 238 and bgPos.x - 218, which is 162
                        // and 182 on 800x480, on the same y as the scores.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN1)] = new UnityEngine.Vector2((bgPos.x - 238), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN2)] = new UnityEngine.Vector2(((float)((bgPos.x - 238) + 20)), ((float)(((UnityEngine.Screen.height - 4) - 36))));
                        // GetSizeBackground is (376, 175) for Resolution800x480. Here y = bgPos.y - 175
                        // + 10, which is 50 on 800x480, and x = 400 - 109 = 291.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_RETURN_BUTTON)] = new UnityEngine.Vector2((bgPos.x - 109), ((float)((bgPos.y - InterfaceBuilder.GetSizeBackground.y) + 10)));
                        // x = bgPos.x - 107. y = bgPos.y + 175 - 100 + 2 - 16 - 4. On 800x480 that
                        // gives (293, 272). MUSIC and SEN use the same formula 70 and 140 lower,
                        // at 202 and 132.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SFX_TOUCH)] = new UnityEngine.Vector2(((float)((bgPos.x + 70) - 177)), ((float)((((bgPos.y + InterfaceBuilder.GetSizeBackground.y) - 100) + 2) - 16 - 4)));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_MUSIC_TOUCH)] = new UnityEngine.Vector2(((float)((bgPos.x + 70) - 177)), ((float)((((bgPos.y + InterfaceBuilder.GetSizeBackground.y) - 170) + 2) - 16 - 4)));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SEN_TOUCH)] = new UnityEngine.Vector2(((float)((bgPos.x + 70) - 177)), ((float)((((bgPos.y + InterfaceBuilder.GetSizeBackground.y) - 240) + 2) - 16 - 4)));
                        // RANK_BUTTON lands at (325, 47) on 800x480. That is 34 to the right of
                        // RETURN_BUTTON and 3 lower.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_RANK_BUTTON)] = new UnityEngine.Vector2((bgPos.x - 75), ((float)((bgPos.y - InterfaceBuilder.GetSizeBackground.y) + 7)));
                        // x = bgPos.x - 376 + 47. On 800x480 that gives (71, 50). This is the only
                        // Resolution800x480 entry that uses the full background width rather than half
                        // of it.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_BACK_BUTTON)] = new UnityEngine.Vector2(((bgPos.x - InterfaceBuilder.GetSizeBackground.x) + 37 + 10), ((float)((bgPos.y - InterfaceBuilder.GetSizeBackground.y) + 10)));
                        // bgPos.y is already a float here, so no cast is needed. On 800x480 this
                        // is (355, 208).
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_END_TURN)] = new UnityEngine.Vector2((bgPos.x - 45), ((bgPos.y + 5) - 12));
                        // The action-bar buttons follow bgPos horizontally but use fixed y values
                        // (29, 30, 44), so they stay pinned near the screen bottom whatever the
                        // height.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BACK)] = new UnityEngine.Vector2((bgPos.x - 330), 29f);
                        // The action-bar x values follow bgPos: 70, 185 and 340 on 800x480. Their
                        // y values stay fixed at 29, 30 and 44.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_MOVE)] = new UnityEngine.Vector2((bgPos.x - 215), 30f);
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_WEAPON)] = new UnityEngine.Vector2((bgPos.x - 60), 44f);
                        // INPUT_BUTTON is (320, 50) on 800x480, on the same y as RETURN_BUTTON.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_INPUT_BUTTON)] = new UnityEngine.Vector2((bgPos.x - 80), ((float)((bgPos.y - InterfaceBuilder.GetSizeBackground.y) + 10)));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BAR_SIZE)] = new UnityEngine.Vector2(0f, 61f);
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_DIGIT_CHAR_INIT_UV)] = new UnityEngine.Vector2(716f, 280f);
                        // The MORE arrows sit 130 to either side of bgPos.x, at bgPos.y - 175 +
                        // 30. On 800x480 that is (270, 70) and (530, 70).
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_LEFT_ARROW)] = new UnityEngine.Vector2((bgPos.x - 130), ((float)((bgPos.y - InterfaceBuilder.GetSizeBackground.y) + 30)));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_RIGHT_ARROW)] = new UnityEngine.Vector2((bgPos.x + 130), ((float)((bgPos.y - InterfaceBuilder.GetSizeBackground.y) + 30)));
                        // Half the background width (188) shifts the fleet arrows right of center.
                        // On 800x480: left arrow (458, 330), right arrow (718, 330).
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_LEFT_ARROW)] = new UnityEngine.Vector2(((float)((bgPos.x + (InterfaceBuilder.GetSizeBackground.x / 2f)) - 130)), ((float)(((bgPos.y + InterfaceBuilder.GetSizeBackground.y) - 30) - 30)));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_RIGHT_ARROW)] = new UnityEngine.Vector2(((float)((bgPos.x + (InterfaceBuilder.GetSizeBackground.x / 2f)) + 130)), ((float)(((bgPos.y + InterfaceBuilder.GetSizeBackground.y) - 30) - 30)));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM3)] = new UnityEngine.Vector2(0f, 0f);
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM4)] = new UnityEngine.Vector2(0f, 0f);
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM5)] = new UnityEngine.Vector2(0f, 0f);
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM6)] = new UnityEngine.Vector2(0f, 0f);
                        // On 800x480 this gives x = 400 + 188 - 35 = 553 and y = 330 + 8 - 60 + 2
                        // = 280. That keeps the first star 50 below the fleet arrows' row.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_INIT)] = new UnityEngine.Vector2(((float)((bgPos.x + (InterfaceBuilder.GetSizeBackground.x / 2f)) - 35)), ((float)(((((bgPos.y + InterfaceBuilder.GetSizeBackground.y) - 30) - 30) + 8) - 60 + 2)));
                        // The star step is (30, -35) here, against (35, -36) in the two 1024
                        // branches and (11, -11) in the Resolution320x240 branch.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_SIZE)] = new UnityEngine.Vector2(30f, -35f);
                        // The left and right rank arrows differ by 3 in y (-70 against -67). On
                        // 800x480 they land at (440, 320) and (660, 323).
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_LEFT_ARROW)] = new UnityEngine.Vector2(((float)((bgPos.x + 150) - 110)), ((float)((bgPos.y + InterfaceBuilder.GetSizeBackground.y) - 70)));
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_RIGHT_ARROW)] = new UnityEngine.Vector2(((float)((bgPos.x + 150) + 110)), ((float)((bgPos.y + InterfaceBuilder.GetSizeBackground.y) - 67)));
                        // The popup entries repeat the 1024 values unchanged, so unlike the rest
                        // of this branch they do not follow the screen size.
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_ON)] = new UnityEngine.Vector2(423f, 122f);
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_OFF)] = new UnityEngine.Vector2(666f, 122f);
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_ON)] = new UnityEngine.Vector2(423f, 183f);
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_OFF)] = new UnityEngine.Vector2(666f, 183f);
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_ON)] = new UnityEngine.Vector2(423f, 244f);
                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_OFF)] = new UnityEngine.Vector2(666f, 244f);
                    } else {
                        // This branch never reads bgPos and never calls
                        // ConvertFromBottomLeftAlignment. Apart from MORE_BG, every entry is a
                        // literal, and INGAME_DIGIT_CHAR_INIT_UV is never assigned, so it reads
                        // (0, 0).
                        if (Version.BestFitResolution == SupportedResolution.Resolution960x640) {
                            // Resolution960x640 and Resolution480x320 use fixed absolute values. They do not depend on
                            // screen size and are not converted, so they match only the screen
                            // size they were laid out for.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST1)] = new UnityEngine.Vector2(140.5f, 289f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST2)] = new UnityEngine.Vector2(180.5f, 289f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST3)] = new UnityEngine.Vector2(220.5f, 289f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST4)] = new UnityEngine.Vector2(260.5f, 289f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST5)] = new UnityEngine.Vector2(300.5f, 289f);
                            // ACTION_PT is at (445, 292), to the right of the scores here. In the
                            // 1024 branches it sits just left of POINTLIST1.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_PT)] = new UnityEngine.Vector2(445f, 292f);
                            // The scores step by 15 at y 280, and the turn entries at x 63 and 78
                            // use the same 15 step.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE1)] = new UnityEngine.Vector2(353f, 280f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE2)] = new UnityEngine.Vector2(368f, 280f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE3)] = new UnityEngine.Vector2(383f, 280f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE4)] = new UnityEngine.Vector2(398f, 280f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN1)] = new UnityEngine.Vector2(63f, 280f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN2)] = new UnityEngine.Vector2(78f, 280f);
                            // RETURN_BUTTON, RANK_BUTTON and INPUT_BUTTON all share exactly (190,
                            // 20).
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_RETURN_BUTTON)] = new UnityEngine.Vector2(190f, 20f);
                            // xpos_touch is shared by the three option touch areas so they line up
                            // in one column.
                            float xpos_touch = 203;
                            // The three option rows sit at y 204, 144 and 84, 60 apart, so SFX is
                            // the highest value.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SFX_TOUCH)] = new UnityEngine.Vector2(xpos_touch, 204f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_MUSIC_TOUCH)] = new UnityEngine.Vector2(xpos_touch, 144f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SEN_TOUCH)] = new UnityEngine.Vector2(xpos_touch, 84f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_RANK_BUTTON)] = new UnityEngine.Vector2(190f, 20f);
                            // BACK_BUTTON is at (45, 30) and END_TURN at (220, 120).
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_BACK_BUTTON)] = new UnityEngine.Vector2(45f, 30f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_END_TURN)] = new UnityEngine.Vector2(220f, 120f);
                            // The action-bar buttons sit at x 21.5, 106 and 186, with y 18, 15 and
                            // 15.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BACK)] = new UnityEngine.Vector2(21.5f, 18f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_MOVE)] = new UnityEngine.Vector2(106f, 15f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_WEAPON)] = new UnityEngine.Vector2(186f, 15f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_INPUT_BUTTON)] = new UnityEngine.Vector2(190f, 20f);
                            // The action bar height here is 40, while resolutions 0, 1, 2 and 4
                            // use 61.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BAR_SIZE)] = new UnityEngine.Vector2(0f, 40f);
                            // The MORE arrows are 120 apart on row 35.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_LEFT_ARROW)] = new UnityEngine.Vector2(170f, 35f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_RIGHT_ARROW)] = new UnityEngine.Vector2(290f, 35f);
                            // The fleet arrows are 152 apart and share y 213.5.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_LEFT_ARROW)] = new UnityEngine.Vector2(273.5f, 213.5f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_RIGHT_ARROW)] = new UnityEngine.Vector2(425.5f, 213.5f);
                            // Here the tutorial items get real positions. ITEM4 sits 54 below
                            // ITEM3, ITEM5 is 65 to the right of ITEM4, and ITEM6 is lower again
                            // at y 75.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM3)] = new UnityEngine.Vector2(335f, 177f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM4)] = new UnityEngine.Vector2(335f, 123f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM5)] = new UnityEngine.Vector2(400f, 123f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM6)] = new UnityEngine.Vector2(340f, 75f);
                            // The first fleet star is at (340, 180). Each later star steps by (20,
                            // -25).
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_INIT)] = new UnityEngine.Vector2(340f, 180f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_SIZE)] = new UnityEngine.Vector2(20f, -25f);
                            // MORE_BG is written with the usual centered formula, but no other
                            // entry in this branch reads it.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_BG)] = new UnityEngine.Vector2(((float)(UnityEngine.Screen.width / 2)), ((float)((UnityEngine.Screen.height / 2) - 25)));
                            // The rank arrows are 170 apart on row 200.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_LEFT_ARROW)] = new UnityEngine.Vector2(240f, 200f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_RIGHT_ARROW)] = new UnityEngine.Vector2(410f, 200f);
                            // Resolution960x640 uses whole popup y values, while Resolution480x320 and Resolution320x240_480320Resource
                            // use 976.5 and 1019.5. Keep these apart when merging branches.
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_ON)] = new UnityEngine.Vector2(0f, 977f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_OFF)] = new UnityEngine.Vector2(0f, 1020f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_ON)] = new UnityEngine.Vector2(137f, 977f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_OFF)] = new UnityEngine.Vector2(137f, 1020f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_ON)] = new UnityEngine.Vector2(278f, 977f);
                            InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_OFF)] = new UnityEngine.Vector2(278f, 1020f);
                        } else {
                            // This branch matches Resolution960x640 except for the popup y values. The
                            // digit UV entry is never set here, so it stays (0, 0).
                            if (Version.BestFitResolution == SupportedResolution.Resolution480x320) {
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST1)] = new UnityEngine.Vector2(140.5f, 289f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST2)] = new UnityEngine.Vector2(180.5f, 289f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST3)] = new UnityEngine.Vector2(220.5f, 289f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST4)] = new UnityEngine.Vector2(260.5f, 289f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST5)] = new UnityEngine.Vector2(300.5f, 289f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_PT)] = new UnityEngine.Vector2(445f, 292f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE1)] = new UnityEngine.Vector2(353f, 280f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE2)] = new UnityEngine.Vector2(368f, 280f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE3)] = new UnityEngine.Vector2(383f, 280f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE4)] = new UnityEngine.Vector2(398f, 280f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN1)] = new UnityEngine.Vector2(63f, 280f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN2)] = new UnityEngine.Vector2(78f, 280f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_RETURN_BUTTON)] = new UnityEngine.Vector2(190f, 20f);
                                // This xpos_touch is a separate local in this block. It has the
                                // same value, 203, as the one in the Resolution960x640 branch.
                                float xpos_touch = 203;
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SFX_TOUCH)] = new UnityEngine.Vector2(xpos_touch, 204f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_MUSIC_TOUCH)] = new UnityEngine.Vector2(xpos_touch, 144f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SEN_TOUCH)] = new UnityEngine.Vector2(xpos_touch, 84f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_RANK_BUTTON)] = new UnityEngine.Vector2(190f, 20f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_BACK_BUTTON)] = new UnityEngine.Vector2(45f, 30f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_END_TURN)] = new UnityEngine.Vector2(220f, 120f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BACK)] = new UnityEngine.Vector2(21.5f, 18f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_MOVE)] = new UnityEngine.Vector2(106f, 15f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_WEAPON)] = new UnityEngine.Vector2(186f, 15f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_INPUT_BUTTON)] = new UnityEngine.Vector2(190f, 20f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BAR_SIZE)] = new UnityEngine.Vector2(0f, 40f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_LEFT_ARROW)] = new UnityEngine.Vector2(170f, 35f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_RIGHT_ARROW)] = new UnityEngine.Vector2(290f, 35f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_LEFT_ARROW)] = new UnityEngine.Vector2(273.5f, 213.5f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_RIGHT_ARROW)] = new UnityEngine.Vector2(425.5f, 213.5f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM3)] = new UnityEngine.Vector2(335f, 177f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM4)] = new UnityEngine.Vector2(335f, 123f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM5)] = new UnityEngine.Vector2(400f, 123f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM6)] = new UnityEngine.Vector2(340f, 75f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_INIT)] = new UnityEngine.Vector2(340f, 180f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_SIZE)] = new UnityEngine.Vector2(20f, -25f);
                                // As in the Resolution960x640 branch, MORE_BG is stored here but
                                // no other entry reads it.
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_BG)] = new UnityEngine.Vector2(((float)(UnityEngine.Screen.width / 2)), ((float)((UnityEngine.Screen.height / 2) - 25)));
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_LEFT_ARROW)] = new UnityEngine.Vector2(240f, 200f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_RIGHT_ARROW)] = new UnityEngine.Vector2(410f, 200f);
                                // The popup x values match Resolution960x640. Only the y values
                                // carry the .5.
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_ON)] = new UnityEngine.Vector2(0f, 976.5f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_OFF)] = new UnityEngine.Vector2(0f, 1019.5f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_ON)] = new UnityEngine.Vector2(137f, 976.5f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_OFF)] = new UnityEngine.Vector2(137f, 1019.5f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_ON)] = new UnityEngine.Vector2(278f, 976.5f);
                                InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_OFF)] = new UnityEngine.Vector2(278f, 1019.5f);
                            } else {
                                // Apart from fixed action-bar y values, sizes and popup entries,
                                // every value here is an offset from bgPos or from Screen.height.
                                // ConvertFromBottomLeftAlignment is not called, even though this
                                // resolution is the one its scaling path tests for.
                                if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource) {
                                    // Resolution320x240_480320Resource places the background at the screen center
                                    // shifted by (+5, +10). On 320x240 that is (165, 130).
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_BG)] = new UnityEngine.Vector2(((float)((UnityEngine.Screen.width / 2) + 5)), ((float)((UnityEngine.Screen.height / 2) + 10)));
                                    // Same read-back rule: this must come after the MORE_BG write
                                    // above.
                                    UnityEngine.Vector2 bgPos = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_BG);
                                    // On 320x240, Screen.height - 21 is 219, so POINTLIST1 is (95,
                                    // 219). The x steps are uneven (25, 26, 26, 26) and must be
                                    // kept as listed.
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST1)] = new UnityEngine.Vector2((bgPos.x - 70), ((float)(UnityEngine.Screen.height - 21)));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST2)] = new UnityEngine.Vector2((bgPos.x - 45), ((float)(UnityEngine.Screen.height - 21)));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST3)] = new UnityEngine.Vector2((bgPos.x - 19), ((float)(UnityEngine.Screen.height - 21)));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST4)] = new UnityEngine.Vector2((bgPos.x + 7), ((float)(UnityEngine.Screen.height - 21)));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST5)] = new UnityEngine.Vector2((bgPos.x + 33), ((float)(UnityEngine.Screen.height - 21)));
                                    // ACTION_PT uses a row one pixel higher than the point list.
                                    // On 320x240 it is (296, 218).
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_PT)] = new UnityEngine.Vector2((bgPos.x + 131), ((float)(UnityEngine.Screen.height - 22)));
                                    // The scores start at bgPos.x + 69 and step by 10. On 320x240
                                    // their x values are 234, 244, 254 and 264, all at y 214.
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE1)] = new UnityEngine.Vector2((bgPos.x + 69), ((float)(UnityEngine.Screen.height - 26)));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE2)] = new UnityEngine.Vector2((bgPos.x + 79), ((float)(UnityEngine.Screen.height - 26)));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE3)] = new UnityEngine.Vector2((bgPos.x + 89), ((float)(UnityEngine.Screen.height - 26)));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE4)] = new UnityEngine.Vector2((bgPos.x + 99), ((float)(UnityEngine.Screen.height - 26)));
                                    // The turn entries are 9 apart, at x 44 and 53 on 320x240.
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN1)] = new UnityEngine.Vector2((bgPos.x - 121), ((float)(UnityEngine.Screen.height - 26)));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN2)] = new UnityEngine.Vector2((bgPos.x - 112), ((float)(UnityEngine.Screen.height - 26)));
                                    // On 320x240, RETURN_BUTTON is (130, 35). RANK_BUTTON at (130,
                                    // 37) and INPUT_BUTTON at (127, 37) lie within three pixels of
                                    // it.
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_RETURN_BUTTON)] = new UnityEngine.Vector2((bgPos.x - 35), (bgPos.y - 95));
                                    // SFX, MUSIC and SEN share x 131 on 320x240, at y 153, 116 and
                                    // 79. That is a step of 37.
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SFX_TOUCH)] = new UnityEngine.Vector2((bgPos.x - 34), (bgPos.y + 23));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_MUSIC_TOUCH)] = new UnityEngine.Vector2((bgPos.x - 34), (bgPos.y - 14));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SEN_TOUCH)] = new UnityEngine.Vector2((bgPos.x - 34), (bgPos.y - 51));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_RANK_BUTTON)] = new UnityEngine.Vector2((bgPos.x - 35), (bgPos.y - 93));
                                    // BACK_BUTTON lands at (37, 35) on 320x240, on the same y as
                                    // RETURN_BUTTON.
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_BACK_BUTTON)] = new UnityEngine.Vector2((bgPos.x - 128), (bgPos.y - 95));
                                    // END_TURN lands at (151, 101) on 320x240.
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_END_TURN)] = new UnityEngine.Vector2((bgPos.x - 14), (bgPos.y - 29));
                                    // The action-bar x values follow bgPos: 18, 74 and 130 on
                                    // 320x240. Their y values stay fixed at 11, 10 and 10.
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BACK)] = new UnityEngine.Vector2((bgPos.x - 147), 11f);
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_MOVE)] = new UnityEngine.Vector2((bgPos.x - 91), 10f);
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_WEAPON)] = new UnityEngine.Vector2((bgPos.x - 35), 10f);
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_INPUT_BUTTON)] = new UnityEngine.Vector2((bgPos.x - 38), (bgPos.y - 93));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BAR_SIZE)] = new UnityEngine.Vector2(0f, 40f);
                                    // Resolution320x240_480320Resource stores (0, 0) for the digit UV origin, while
                                    // resolutions 0, 1, 2 and 4 store (716, 280).
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_DIGIT_CHAR_INIT_UV)] = new UnityEngine.Vector2(0f, 0f);
                                    // The MORE arrows are 79 apart. On 320x240 they sit at (117,
                                    // 44) and (196, 44).
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_LEFT_ARROW)] = new UnityEngine.Vector2((bgPos.x - 48), (bgPos.y - 86));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_RIGHT_ARROW)] = new UnityEngine.Vector2((bgPos.x + 31), (bgPos.y - 86));
                                    // The fleet arrows are 100 apart. On 320x240 they sit at (185,
                                    // 161) and (285, 161).
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_LEFT_ARROW)] = new UnityEngine.Vector2((bgPos.x + 20), (bgPos.y + 31));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_RIGHT_ARROW)] = new UnityEngine.Vector2((bgPos.x + 120), (bgPos.y + 31));
                                    // On 320x240 the tutorial items land at (225, 137), (225,
                                    // 102), (268, 102) and (229, 70).
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM3)] = new UnityEngine.Vector2((bgPos.x + 60), (bgPos.y + 7));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM4)] = new UnityEngine.Vector2((bgPos.x + 60), (bgPos.y - 28));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM5)] = new UnityEngine.Vector2((bgPos.x + 103), (bgPos.y - 28));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM6)] = new UnityEngine.Vector2((bgPos.x + 64), (bgPos.y - 60));
                                    // On 320x240 the first fleet star is at (229, 139). Later
                                    // stars step by (11, -15).
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_INIT)] = new UnityEngine.Vector2((bgPos.x + 64), (bgPos.y + 9));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_SIZE)] = new UnityEngine.Vector2(11f, -15f);
                                    // This overwrites MORE_BG after every other entry has used the
                                    // earlier value. On 320x240 the other entries are based on
                                    // (165, 130), but MORE_BG itself ends up at (163, 131). Moving
                                    // this line above any bgPos use has no effect, because bgPos
                                    // is a copy. Changing the first MORE_BG assignment, however,
                                    // moves everything.
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_BG)] = new UnityEngine.Vector2((bgPos.x - 2), (bgPos.y + 1));
                                    // The rank arrows read the copied bgPos (165, 130), not the
                                    // rewritten MORE_BG. On 320x240 they are at (163, 152) and
                                    // (275, 152).
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_LEFT_ARROW)] = new UnityEngine.Vector2((bgPos.x - 2), (bgPos.y + 22));
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_RIGHT_ARROW)] = new UnityEngine.Vector2((bgPos.x + 110), (bgPos.y + 22));
                                    // The popup entries are stored raw, not screen-converted.
                                    // Resolution480x320 and Resolution320x240_480320Resource use the .5 y values (976.5, 1019.5),
                                    // while Resolution960x640 uses whole values (977, 1020).
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_ON)] = new UnityEngine.Vector2(0f, 976.5f);
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_OFF)] = new UnityEngine.Vector2(0f, 1019.5f);
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_ON)] = new UnityEngine.Vector2(137f, 976.5f);
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_OFF)] = new UnityEngine.Vector2(137f, 1019.5f);
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_ON)] = new UnityEngine.Vector2(278f, 976.5f);
                                    InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_OFF)] = new UnityEngine.Vector2(278f, 1019.5f);
                                } else {
                                    // Every example below assumes a 1024x768 screen, where bgPos
                                    // is (512, 409). This branch computes from the live screen
                                    // size, so the same offsets give other points on other
                                    // screens.
                                    if (Version.BestFitResolution == SupportedResolution.Resolution320x240) {
                                        // Resolution320x240 offsets the background center upward by 25,
                                        // where resolutions 0, 1, 2, 3 and 6 offset it by -25. On
                                        // 1024x768 bgPos becomes (512, 409).
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_BG)] = new UnityEngine.Vector2(((float)(UnityEngine.Screen.width / 2)), ((float)((UnityEngine.Screen.height / 2) + 25)));
                                        // Same read-back rule: MORE_BG must be assigned before
                                        // this call.
                                        UnityEngine.Vector2 bgPos = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_BG);
                                        // On 1024x768 POINTLIST1 is (468, 755). The five point
                                        // entries step by 18 in x.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST1)] = new UnityEngine.Vector2((bgPos.x - 44), ((float)(UnityEngine.Screen.height - 13)));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST2)] = new UnityEngine.Vector2((bgPos.x - 26), ((float)(UnityEngine.Screen.height - 13)));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST3)] = new UnityEngine.Vector2((bgPos.x - 8), ((float)(UnityEngine.Screen.height - 13)));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST4)] = new UnityEngine.Vector2((bgPos.x + 10), ((float)(UnityEngine.Screen.height - 13)));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_POINTLIST5)] = new UnityEngine.Vector2((bgPos.x + 28), ((float)(UnityEngine.Screen.height - 13)));
                                        // ACTION_PT is (485, 755) on 1024x768. That places it
                                        // between POINTLIST1 at x 468 and POINTLIST2 at x 486.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_PT)] = new UnityEngine.Vector2((bgPos.x - 27), ((float)(UnityEngine.Screen.height - 13)));
                                        // The scores step by 6 from bgPos.x + 62, on row
                                        // Screen.height - 12. On 1024x768 that gives x 574, 580,
                                        // 586 and 592, at y 756.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE1)] = new UnityEngine.Vector2((bgPos.x + 62), ((float)(UnityEngine.Screen.height - 12)));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE2)] = new UnityEngine.Vector2((bgPos.x + 68), ((float)(UnityEngine.Screen.height - 12)));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE3)] = new UnityEngine.Vector2((bgPos.x + 74), ((float)(UnityEngine.Screen.height - 12)));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE4)] = new UnityEngine.Vector2((bgPos.x + 80), ((float)(UnityEngine.Screen.height - 12)));
                                        // The turn entries are 5 apart, at x 437 and 442 on
                                        // 1024x768.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN1)] = new UnityEngine.Vector2((bgPos.x - 75), ((float)(UnityEngine.Screen.height - 12)));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_STAT_TURN2)] = new UnityEngine.Vector2((bgPos.x - 70), ((float)(UnityEngine.Screen.height - 12)));
                                        // All the option and menu entries below are offsets from
                                        // bgPos. Changing the MORE_BG formula above moves them all
                                        // together.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_RETURN_BUTTON)] = new UnityEngine.Vector2((bgPos.x - 33), (bgPos.y - 103));
                                        // SFX, MUSIC and SEN share x 490 on 1024x768, at y 403,
                                        // 377 and 349. The steps are uneven, 26 and then 28.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SFX_TOUCH)] = new UnityEngine.Vector2((bgPos.x - 22), (bgPos.y - 6));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_MUSIC_TOUCH)] = new UnityEngine.Vector2((bgPos.x - 22), (bgPos.y - 32));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_OPTION_SEN_TOUCH)] = new UnityEngine.Vector2((bgPos.x - 22), (bgPos.y - 60));
                                        // On 1024x768, RANK_BUTTON lands at (487, 305),
                                        // BACK_BUTTON at (401, 307) and END_TURN at (496, 368).
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_RANK_BUTTON)] = new UnityEngine.Vector2((bgPos.x - 25), (bgPos.y - 104));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_BACK_BUTTON)] = new UnityEngine.Vector2((bgPos.x - 111), (bgPos.y - 102));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_END_TURN)] = new UnityEngine.Vector2((bgPos.x - 16), (bgPos.y - 41));
                                        // The action-bar x values follow bgPos: 362, 397 and 447
                                        // on 1024x768. Their y values stay fixed at 8, 6 and 11.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BACK)] = new UnityEngine.Vector2((bgPos.x - 150), 8f);
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_MOVE)] = new UnityEngine.Vector2((bgPos.x - 115), 6f);
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_WEAPON)] = new UnityEngine.Vector2((bgPos.x - 65), 11f);
                                        // INPUT_BUTTON lands at (487, 307) on 1024x768, two above
                                        // RANK_BUTTON in y.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_INPUT_BUTTON)] = new UnityEngine.Vector2((bgPos.x - 25), (bgPos.y - 102));
                                        // The bar height 61 and the digit UV origin (716, 280)
                                        // repeat the 1024 values, even though the positions in
                                        // this branch are screen-relative.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_ACTION_BAR_SIZE)] = new UnityEngine.Vector2(0f, 61f);
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.INGAME_DIGIT_CHAR_INIT_UV)] = new UnityEngine.Vector2(716f, 280f);
                                        // The MORE arrows are 69 apart. On 1024x768 they sit at
                                        // (476, 315) and (545, 315).
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_LEFT_ARROW)] = new UnityEngine.Vector2((bgPos.x - 36), (bgPos.y - 94));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_RIGHT_ARROW)] = new UnityEngine.Vector2((bgPos.x + 33), (bgPos.y - 94));
                                        // The fleet arrows differ by one in y (bgPos.y + 27
                                        // against + 26). On 1024x768 they sit at (528, 436) and
                                        // (608, 435).
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_LEFT_ARROW)] = new UnityEngine.Vector2((bgPos.x + 16), (bgPos.y + 27));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_RIGHT_ARROW)] = new UnityEngine.Vector2((bgPos.x + 96), (bgPos.y + 26));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM3)] = new UnityEngine.Vector2(0f, 0f);
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM4)] = new UnityEngine.Vector2(0f, 0f);
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM5)] = new UnityEngine.Vector2(0f, 0f);
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM6)] = new UnityEngine.Vector2(0f, 0f);
                                        // The first fleet star is at (558, 399) on 1024x768.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_INIT)] = new UnityEngine.Vector2((bgPos.x + 46), (bgPos.y - 10));
                                        // The star step (11, -11) is stored raw, unlike the
                                        // positions, which depend on bgPos.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_SIZE)] = new UnityEngine.Vector2(11f, -11f);
                                        // The rank arrows also differ by one in y. On 1024x768
                                        // they sit at (517, 422) and (602, 423).
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_LEFT_ARROW)] = new UnityEngine.Vector2((bgPos.x + 5), (bgPos.y + 13));
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.RANK_RIGHT_ARROW)] = new UnityEngine.Vector2((bgPos.x + 90), (bgPos.y + 14));
                                        // The popup entries repeat the fixed 1024 values, so they
                                        // do not follow the live screen the way this branch's
                                        // positions do.
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_ON)] = new UnityEngine.Vector2(423f, 122f);
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_OFF)] = new UnityEngine.Vector2(666f, 122f);
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_ON)] = new UnityEngine.Vector2(423f, 183f);
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_OFF)] = new UnityEngine.Vector2(666f, 183f);
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_ON)] = new UnityEngine.Vector2(423f, 244f);
                                        InterfaceBuilder.uiPosList[((int)InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_OFF)] = new UnityEngine.Vector2(666f, 244f);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
