/*
 * Drives the HUD in the running game and checks what ends up in the scene. Each test boots the
 * game in English through Start, then acts through Events.Generic, simulated mouse, key and pad
 * input from Host, and frame steps from Game.Frames. It then reads objects back by name. Notices
 * are raised with Issue, which hands a CommunicateCallback to the OnIssue event and records click
 * markers. Shown gathers the enabled CommunicateInstance children of the Communicates container in
 * hierarchy order. Other tests cover prompts, HUD fading, video subtitles, credits, localized
 * texts with input sprite tags, controller icons, and small UI components built with Add and the
 * reflection helper Set.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.DualShock;
using UnityEngine.UI;
using Xunit;

namespace Base.Tests
{
    public class HudTests
    {
        /// <summary>Starts in English, as the language outlives a start.</summary>
        static void Start()
        {
            Game.Start();
            GameData.Instance.LoadLanguage("en-US");
        }

        /// <summary>
        /// Wraps the parameters in a CommunicateCallback whose click handler appends the marker it
        /// receives to clicks; the null-conditional makes the list optional. The callback is
        /// returned so a test can later finish that exact notice through OnFinish.
        /// </summary>
        static CommunicateCallback Issue(CallbackParam param, List<string> clicks = null)
        {
            var callback = new CommunicateCallback(param, marker => clicks?.Add(marker));
            Events.Generic.Communicate.OnIssue.Invoke(callback);
            return callback;
        }

        /// <summary>
        /// Shorthand for typed notices: red colour, no icon, an optional hide list, pin flag and
        /// timer. A timer above zero is what the first test uses to get a notice from the timed
        /// pool.
        /// </summary>
        static CallbackParam Notice(string text, int type, List<int> hides = null, bool stayOnTop = false, float timer = 0f) =>
            new CallbackParam(text, type, Color.red, hides, null, timer, stayOnTop: stayOnTop);

        static Transform Communicates => GameObject.Find("Communicates").transform;

        /// <summary>
        /// GetComponentsInChildren skips inactive objects and the filter drops disabled components,
        /// so pooled notices are left out. The order follows the hierarchy, so index 0 is the top
        /// of the column.
        /// </summary>
        static CommunicateInstance[] Shown() => Communicates.GetComponentsInChildren<CommunicateInstance>().Where(c => c.enabled).ToArray();

        /// <summary>
        /// Reads the first TMP_Text under the component, which in these tests is the notice's
        /// message.
        /// </summary>
        static string Text(Component notice) => notice.GetComponentInChildren<TMP_Text>().text;

        [Fact]
        public void SideNoticesShowFromTheirPoolAndFinishBackIntoIt()
        {
            Start();
            var clicks = new List<string>();
            int finished = 0;
            // The click list receives the marker the notice passes back, which the later check
            // shows is its own text.
            Issue(new CallbackParam("Supplies arrived") { Callback = () => finished++ }, clicks);
            // A notice of another type, while the first (short form, no hide list) is shown.
            var sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
            // The type-1 notice carries a sprite and a zero timer; its icon and colour are checked
            // below.
            var fever = Issue(new CallbackParam("Fever in ward 2", 1, Color.red, null, sprite, 0f, callback: () => finished++));
            // Same text and type as the first notice while it is still shown. The expected list
            // below holds that text only once.
            Issue(new CallbackParam("Supplies arrived"));
            // One frame lets the notices lay out and start their entry animation before the
            // checks.
            Game.Frames(1);

            var shown = Shown();
            Assert.Equal(new[] { "Supplies arrived", "Fever in ward 2" }, shown.Select(Text));
            Assert.Contains("Fever in ward 2", Host.ScreenText());
            // The icon is found by child name, so Single throws if the prefab has no child named
            // Icon or more than one.
            var icon = shown[1].GetComponentsInChildren<Image>().Single(i => i.name == "Icon");
            Assert.Same(sprite, icon.sprite);
            Assert.Equal(Color.red, icon.color);
            Assert.True(shown[1].GetComponent<Animator>().GetBool("Entry"));
            // Only the fever notice is of type 1, so the count is 1.
            Assert.Equal(1, CommunicateInstance.CountCommunicates(1));

            // A click on it runs the caller's callback, and the notice goes back to its pool once its
            // exit animation ends. It is the first in the column, at its top (y 980 to 1040).
            Host.MoveMouse(960f, 1010f);
            // y 1010 is the middle of the 980 to 1040 band of the top notice.
            Host.Press("mouse:left");
            Game.Frames(2);
            // Only the clicked notice reported a marker. finished is 1 because its own Callback
            // ran, not the fever notice's.
            Assert.Equal(new[] { "Supplies arrived" }, clicks);
            Assert.Equal(1, finished);
            // shown[0] was captured before the click, so after 31 more frames its object can be
            // checked under the pool object and inactive.
            Game.Frames(31);
            Assert.Equal("HUD_Communicate", shown[0].transform.parent.name);
            Assert.False(shown[0].gameObject.activeSelf);

            // Finished by the caller through the event; a timed one comes from the timed pool.
            Events.Generic.Communicate.OnFinish.Invoke("Fever in ward 2", fever);
            // A 5 s timer selects the timed pool. After 31 frames it is the only notice shown, so
            // the fever notice has left too.
            Issue(Notice("Night shift starts", 0, timer: 5f));
            Game.Frames(31);
            Assert.Equal(2, finished);
            Assert.Equal("HUD_Communicate", shown[1].transform.parent.name);
            Assert.Equal("Night shift starts", Text(Shown().Single()));
            Assert.Equal("HUD_CommunicateTimed", Shown().Single().Poolable.PoolName);

            // None while a scene loads.
            SceneLoader.LoadSceneSimple(GameStart.SceneName);
            Issue(new CallbackParam("Lost in loading"));
            Assert.DoesNotContain("Lost in loading", Shown().Select(Text));
            Game.Frames(1);
            Issue(new CallbackParam("After loading"));
            Assert.Equal("After loading", Text(Shown().Single()));
        }

        [Fact]
        public void NoticesHideTheTypesTheyNameAndKeepAtMostFortyWithPinnedOnesLast()
        {
            Start();
            for (int i = 0; i < 3; i++)
            {
                // Three shown notices of type 1, the type the hider below names.
                Issue(Notice("Patient " + i, 1));
            }
            // stayOnTop keeps this notice as the last child of the container, which the cap check
            // below reads as its pinned place.
            Issue(Notice("Pinned", 2, stayOnTop: true));
            // Hides every shown notice of type 1, and keeps new ones of that type from showing.
            Issue(Notice("Operation under way", 3, new List<int> { 1 }));
            // Issued after the hider, this type-1 notice never shows: the type-1 count is already
            // 0 before any frame passes.
            Issue(Notice("Patient 3", 1));
            Assert.Equal(0, CommunicateInstance.CountCommunicates(1));
            // 31 frames let the hidden notices finish; the remaining order puts the hider above
            // the pinned one.
            Game.Frames(31);
            Assert.Equal(new[] { "Operation under way", "Pinned" }, Shown().Select(Text));

            // The 2 shown notices plus 39 new ones make 41, one over the cap of 40, so exactly one
            // unpinned notice has to go.
            for (int i = 0; i < 39; i++)
            {
                Issue(Notice("Delivery " + i, 0));
            }
            var shown = Shown();
            Assert.Equal(40, shown.Length);
            // This reads the container's raw children, not Shown, so no other child, even a
            // disabled one, may sit after the pinned notice.
            Assert.Equal("Pinned", Text(Communicates.GetChild(Communicates.childCount - 1)));
            // The first one after the oldest that is not pinned makes room.
            Assert.DoesNotContain("Operation under way", shown.Select(Text));
            Assert.Contains("Delivery 0", shown.Select(Text));
        }

        [Fact]
        public void PromptsQueueInTheCentreFadeInUnscaledTimeAndAClickSkipsToTheNext()
        {
            Start();
            // With time stopped, the timings below can only pass if prompts run on unscaled time.
            Time.timeScale = 0f;
            var group = GameObject.Find("PromptCenter").GetComponent<CanvasGroup>();
            string Header() => GameObject.Find("Header").GetComponent<TMP_Text>().text;
            // The Prompt notification format sends the notice to the centre prompt instead of the
            // side column.
            void Prompt(string text, float timer) => Issue(new CallbackParam(text, 0, Color.white, null, null, timer,
                notification: CallbackParam.NotificationFormat.Prompt));

            // Alone, a prompt stays its timer (3 s) after a 0.25 s fade in.
            Prompt("Triage the new arrivals", 3f);
            // The header is filled as soon as the prompt is issued, before any frame.
            Assert.Equal("Triage the new arrivals", Header());
            // After 20 frames the 0.25 s fade-in has ended. At 190 frames in all, the 3 s timer
            // still holds. By 220 the prompt has faded out and nothing is shown.
            Game.Frames(20);
            Assert.Equal(1f, group.alpha);
            Game.Frames(170);
            Assert.Equal(1f, group.alpha);
            Game.Frames(30);
            Assert.Equal(0f, group.alpha);
            Assert.Empty(Shown());

            // With another waiting, it stays minDuration (2 s); a click skips the next one.
            Prompt("Wash your hands", 3f);
            Prompt("Check the supplies", 3f);
            // After 140 frames the first prompt still shows, and by 180 the second has replaced
            // it. With a prompt waiting, the first leaves after its 2 s minimum instead of its 3 s
            // timer.
            Game.Frames(140);
            Assert.Equal("Wash your hands", Header());
            Game.Frames(40);
            Assert.Equal("Check the supplies", Header());
            Host.MoveMouse(960f, 540f);
            // The click at the screen centre lands on the centred prompt. With nothing queued
            // after it, the group has faded to 0 thirty frames later.
            Host.Press("mouse:left");
            Game.Frames(30);
            Assert.Equal(0f, group.alpha);

            // After a click on the last one, a later prompt shows again.
            Prompt("Night falls", 3f);
            // A prompt issued after the last one was clicked away fades in fully within 20 frames,
            // so the click leaves the queue able to show again.
            Game.Frames(20);
            Assert.Equal("Night falls", Header());
            Assert.Equal(1f, group.alpha);
        }

        [Fact]
        public void HudShowsHidesAndDimsOnItsEvents()
        {
            Start();
            var hud = GameObject.Find("HUD").GetComponent<CanvasGroup>();
            var panels = GameObject.Find("Panels").GetComponent<CanvasGroup>();
            var overlay = GameObject.Find("Overlay").GetComponent<Image>();
            // OnToggle sets the HUD group's alpha and interactable at once, with no frame needed.
            // "Day" is the clock's text and "to pause" the hint's, as the language test shows, so
            // their absence checks the other two toggles.
            Events.Generic.UI.OnToggle.Invoke(false);
            Events.Generic.UI.OnToggleSimple.Invoke(false);
            Events.Generic.UI.OnToggleClock.Invoke(false);
            Assert.Equal(0f, hud.alpha);
            Assert.False(hud.interactable);
            Game.Frames(1);
            Assert.DoesNotContain("Day", Host.ScreenText());
            Assert.DoesNotContain("to pause", Host.ScreenText());
            Events.Generic.UI.OnToggle.Invoke(true);
            Events.Generic.UI.OnToggleClock.Invoke(true);
            Game.Frames(1);
            Assert.Equal(1f, hud.alpha);
            Assert.Contains("Day", Host.ScreenText());

            // Dimmed while any requester holds the fade, in unscaled time.
            Time.timeScale = 0f;
            // Two separate requesters hold the fade, so releasing one does not end it.
            var a = new GameObject("A");
            var b = new GameObject("B");
            // 30 unscaled frames reach the dimmed values: panel alpha 0.55 and overlay alpha 0.65,
            // compared to three decimals.
            Events.Generic.UI.OnFadeUIOn.Invoke(a);
            Events.Generic.UI.OnFadeUIOn.Invoke(b);
            Game.Frames(30);
            Assert.True(overlay.enabled);
            Assert.Equal(0.55f, panels.alpha, 3);
            Assert.Equal(0.65f, overlay.color.a, 3);
            // Releasing a leaves b holding the fade, so alpha stays 0.55. Only b's release
            // restores 1 and turns the overlay off.
            Events.Generic.UI.OnFadeUIOff.Invoke(a);
            Game.Frames(30);
            Assert.Equal(0.55f, panels.alpha, 3);
            Events.Generic.UI.OnFadeUIOff.Invoke(b);
            Game.Frames(30);
            Assert.Equal(1f, panels.alpha);
            Assert.False(overlay.enabled);
        }

        [Fact]
        public void VideoSubtitlesShowEachLineFromItsTimeForItsDuration()
        {
            Start();
            var subtitles = Resources.Load<SubtitlesResource>("Subtitles/Intro");
            var subtitle = GameObject.Find("Video").GetComponentInChildren<TMP_Text>(true);
            var image = GameObject.Find("Video").GetComponent<RawImage>();
            // Run twice, so the second video starts from the state the first one left.
            for (int video = 0; video < 2; video++)
            {
                // Preparing loads the lines but starts no clock: 130 frames pass with the subtitle
                // hidden, and timing begins at OnStartDisplayingSubtitles.
                Events.Generic.Subtitles.OnPrepareSubtitles.Invoke(subtitles);
                // Nothing shows before the video starts, the second time too.
                Game.Frames(130);
                Assert.False(subtitle.gameObject.activeSelf);
                Events.Generic.Subtitles.OnStartDisplayingSubtitles.Invoke();
                Assert.True(image.enabled);
                Assert.Equal("The field hospital opens at dawn.", subtitle.text);
                // 170 frames after the start the first line is still on screen, 15 later the
                // second one is, and 180 after that nothing shows.
                Game.Frames(170);
                Assert.Contains("The field hospital opens at dawn.", Host.ScreenText());
                Game.Frames(15);
                Assert.Contains("Every bed is already taken.", Host.ScreenText());
                Game.Frames(180);
                Assert.False(subtitle.gameObject.activeSelf);
                // Stopping keeps the subtitle hidden and disables the video image.
                Events.Generic.Subtitles.OnStopDisplayingSubtitles.Invoke();
                Assert.False(subtitle.gameObject.activeSelf);
                Assert.False(image.enabled);
            }

            // A subtitle file read in the editor, saved with Windows line endings.
            var fromFile = ScriptableObject.CreateInstance<SubtitlesResource>();
            // The file is set and OnValidate is invoked through reflection, as the editor would.
            // The CRLF endings must not reach the key, and "1:05" is read as minutes and seconds:
            // 60 + 5 = 65.
            Set(fromFile, "subtitlesFile", new TextAsset("0:00,2,sub_intro_1\r\n1:05,3,sub_intro_2\r\n"));
            typeof(SubtitlesResource).GetMethod("OnValidate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(fromFile, null);
            Assert.Equal(new[] { (0, 2, "sub_intro_1"), (65, 3, "sub_intro_2") }, fromFile.Subtitles.Select(s => (s.time, s.duration, s.lockit)));
        }

        [Fact]
        public void CreditsFillEachCategoryWithTitleTeamsAndMembers()
        {
            Start();
            GameObject.Find("Company").GetComponent<CreditsCompany>().GenerateCreditsCategory(Resources.Load<CreditsConfig>("Credits/CreditsConfig"));
            // Joins every text under the named category with "|", so an empty category gives an
            // empty string.
            string Category(string name) => string.Join("|", GameObject.Find(name).GetComponentsInChildren<TMP_Text>().Select(t => t.text));
            // The category title comes first, then each team name followed by its members.
            Assert.Equal("Programming|Gameplay|Anna Kowalska|Jan Wójcik|Tools|Piotr Nowak", Category("credits_programming"));
            Assert.Equal("", Category("credits_audio"));
            // After an empty category, and without the other company's names.
            Assert.Equal("Art|Ewa Zielińska", Category("credits_art"));
        }

        [Fact]
        public void TextsFollowTheLanguageAndItsFontAndKeepColourTags()
        {
            Start();
            // One frame lets the texts receive their localized values.
            Game.Frames(1);
            TMP_Text hint = GameObject.Find("Hint").GetComponent<TMP_Text>(), clock = GameObject.Find("Clock").GetComponent<TMP_Text>();
            var englishFont = hint.font;
            // kbm_escape is the keyboard sprite that the pause input tag expands to, as the legacy
            // text check at the end of this test shows.
            Assert.Equal("Press <sprite name=kbm_escape> to pause", hint.text);
            Assert.Equal("ControlsKeyboard", hint.spriteAsset.name);
            // Switching language updates texts and fonts at once, with no frame: the Polish hint
            // takes the LatinExtended font, while the clock keeps its own static font.
            GameData.Instance.LoadLanguage("pl-PL");
            Assert.Equal("Naciśnij <sprite name=kbm_escape>, aby zatrzymać grę", hint.text);
            Assert.Equal("Dzień", clock.text);
            Assert.Equal("LatinExtended", hint.font.name);
            Assert.Equal("Clock [StaticFont]", clock.font.name);
            GameData.Instance.LoadLanguage("en-US");
            // Switching back restores the very font object used before, not a copy with the same
            // name.
            Assert.Same(englishFont, hint.font);
            Assert.Equal("Day", clock.text);

            // A colour tag is no sprite tag.
            Issue(new CallbackParam("<#ff0000>Fire</color> in the kitchen"));
            // <#ff0000> looks like the input tag form but is a colour, so it passes through
            // unchanged.
            Assert.Equal("<#ff0000>Fire</color> in the kitchen", Text(Shown().Single()));

            // A legacy UI text takes the same tags.
            var legacy = new GameObject("Legacy", typeof(RectTransform), typeof(Text)).AddComponent<TextFormattable>();
            legacy.SetText("Press <#INPT_pause>");
            Assert.Equal("Press <sprite name=kbm_escape>", legacy.text);
        }

        [Fact]
        public void ControllerIconsFollowTheDeviceInUseAndItsLossShowsANotice()
        {
            Start();
            // Adding a generic gamepad and pressing its start button makes it the device in use;
            // two frames let the icon set switch.
            InputSystem.AddDevice<Gamepad>();
            Host.Press("pad:start");
            Game.Frames(2);
            // The select control has no sprite in this set, so FindSprite returns null.
            Assert.Equal("XBO_Menu", HUDControlsHelperContainer.FindSprite("<Gamepad>/start").name);
            Assert.Null(HUDControlsHelperContainer.FindSprite("<Gamepad>/select"));
            Issue(new CallbackParam("Pause: <#INPT_pause>"));
            // Adding a DualShock switches the set with no frame passed. The notice issued before
            // keeps xbo_menu, since its tag was expanded when it was issued.
            var ps4 = InputSystem.AddDevice<DualShockGamepad>();
            Issue(new CallbackParam("Menu: <#INPT_pause>"));
            Assert.Equal(new[] { "Pause: <sprite name=xbo_menu>", "Menu: <sprite name=ps4_options>" }, Shown().Select(Text));
            var sprite = HUDControlsHelperContainer.FindSprite("<Gamepad>/start");
            Assert.Equal("PS4_Options", sprite.name);

            // The icon sits at the anchor of the rect it is given, at its size times the scale.
            var icon = new GameObject("Icon", typeof(Image), typeof(HUDControlsHelperInstance)).GetComponent<HUDControlsHelperInstance>();
            var target = (RectTransform)GameObject.Find("Hint").transform;
            // Vector2.one is the anchor within the target rect; the expected (300, 20) is where it
            // falls in the hint's local space. A 30 by 30 size at scale 0.5 means the sprite's own
            // size is 60 by 60.
            icon.Attach(sprite, target, Vector2.one, 0.5f);
            var rt = (RectTransform)icon.transform;
            Assert.Same(target, rt.parent);
            Assert.Equal(new Vector2(30f, 30f), rt.sizeDelta);
            Assert.Equal(new Vector3(300f, 20f, 0f), rt.localPosition);
            Assert.Same(sprite, icon.GetComponent<Image>().sprite);

            // The gamepad in use is gone: the notice shows until one is back or the mouse is used.
            InputSystem.RemoveDevice(ps4);
            Game.Frames(40);
            Assert.Contains("Controller disconnected", Host.ScreenText());
            InputSystem.AddDevice<Gamepad>();
            Game.Frames(40);
            Assert.DoesNotContain("Controller disconnected", Host.ScreenText());
            // With no gamepad left, mouse movement alone clears the notice and drops the gamepad
            // sprites, so FindSprite returns null.
            InputSystem.RemoveDevice(Gamepad.current);
            Host.MoveMouse(10f, 10f);
            Game.Frames(40);
            Assert.DoesNotContain("Controller disconnected", Host.ScreenText());
            Assert.Null(HUDControlsHelperContainer.FindSprite("<Gamepad>/start"));
        }

        static T Add<T>(string name, Vector2 size) where T : Component
        {
            // SetParent with worldPositionStays false keeps local values, so the size and any
            // later anchoredPosition are in the HUD's space.
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(GameObject.Find("HUD").transform, false);
            ((RectTransform)go.transform).sizeDelta = size;
            return go.AddComponent<T>();
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed private field makes this throw
        /// NullReferenceException.
        /// </summary>
        static void Set(object target, string field, object value) =>
            target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);

        [Fact]
        public void SmallUiPartsPlaceDrawAndToggleTheirObjects()
        {
            Start();
            // The cutout covers the unfilled part of the track.
            var slider = Add<Slider>("Slider", new Vector2(200f, 20f));
            // The fill area is stretched over the 200 by 20 slider, so the fill's width follows
            // the value.
            var area = (RectTransform)new GameObject("Fill Area", typeof(RectTransform)).transform;
            area.SetParent(slider.transform, false);
            area.anchorMin = Vector2.zero;
            area.anchorMax = Vector2.one;
            area.sizeDelta = Vector2.zero;
            var fill = new GameObject("Fill", typeof(Image));
            var fillRt = (RectTransform)fill.transform;
            fillRt.SetParent(area, false);
            slider.fillRect = fillRt;
            // Adding the component builds the cutout as the fill's first child and puts a Mask on
            // the fill; GetChild(0) and the Mask check read those.
            slider.gameObject.AddComponent<HUDCutoutSlider>();
            var cutout = (RectTransform)fillRt.GetChild(0);
            // At 0.25 the unfilled part is 200 × 0.75 = 150 wide, the cutout's width; its position
            // 75 is half of that.
            slider.value = 0.25f;
            Assert.Equal(new Vector2(150f, 0f), cutout.sizeDelta);
            Assert.Equal(new Vector2(75f, 0f), cutout.anchoredPosition);
            Assert.NotNull(fill.GetComponent<Mask>());

            // The position of the screen's aspect, each time the object is enabled.
            var placed = new GameObject("Placed");
            // Kept inactive so each SetActive(true) below triggers the placement for the current
            // resolution.
            placed.SetActive(false);
            Set(placed.AddComponent<PerAspectTransform>(), "container", new PerAspectTransformContainer
            {
                transform = placed.transform, pos1609 = Vector3.one, pos1610 = Vector3.up, pos2109 = Vector3.right
            });
            // 1920 by 1080 is 16:9, 1920 by 1200 is 16:10 and 2560 by 1080 is about 21:9; each
            // selects one of the three stored positions.
            foreach (var (width, height, expected) in new[] { (1920, 1080, Vector3.one), (1920, 1200, Vector3.up), (2560, 1080, Vector3.right) })
            {
                Screen.SetResolution(width, height, true);
                placed.SetActive(true);
                placed.SetActive(false);
                Assert.Equal(expected, placed.transform.localPosition);
            }
            // Restores 1920 by 1080, the size that the hover check's pixel positions are worked
            // out for.
            Screen.SetResolution(1920, 1080, true);

            // Line meshes: a quad for each drawn segment; nearly straight runs of the curve are merged.
            var simple = Add<UILineRendererSimple>("Simple", Vector2.zero);
            // Three points give two segments, one quad each, so 8 vertices. (102.5, 2.5) lies 2.5
            // out on both axes from the corner at (100, 0).
            Set(simple, "linePoints", new List<Vector2> { Vector2.zero, new Vector2(100f, 0f), new Vector2(100f, 100f) });
            var bezier = Add<UILineRendererBezier>("Bezier", Vector2.zero);
            // With its default tangents and end at (300, 0), the curve is straight, so its runs
            // merge into two quads (8 vertices). Giving the end a tangent of (0, 200) bends it,
            // and SetVerticesDirty rebuilds it with more.
            bezier.end = new Vector2(300f, 0f);
            var minSize = Add<UIMinSizeConstraint>("MinSize", Vector2.zero);
            // Reference 100 minus the 30 it sits below its anchor gives the expected height of 70.
            Set(minSize, "referenceValue", 100f);
            ((RectTransform)minSize.transform).anchoredPosition = new Vector2(0f, -30f);
            Game.Frames(1);
            Assert.Equal(8, simple.canvasRenderer.vertices.Count);
            Assert.True(new Vector3(102.5f, 2.5f, 0f) == simple.canvasRenderer.vertices[1].position);
            Assert.Equal(8, bezier.canvasRenderer.vertices.Count);
            bezier.endTangent = new Vector2(0f, 200f);
            bezier.SetVerticesDirty();
            Game.Frames(1);
            Assert.True(bezier.canvasRenderer.vertices.Count > 8);
            Assert.Equal(new Vector2(0f, 70f), ((RectTransform)minSize.transform).sizeDelta);

            // Shown while the pointer is over the toggle.
            var hover = Add<Image>("Hover", new Vector2(100f, 100f));
            ((RectTransform)hover.transform).anchoredPosition = new Vector2(-800f, 400f);
            // On a 1920 by 1080 screen, the image's offset of (-800, 400) from the centre (960,
            // 540) puts it at pixel (160, 940).
            var tooltip = new GameObject("Tooltip");
            tooltip.SetActive(false);
            Set(hover.gameObject.AddComponent<HoverToggle>(), "objectToToggle", tooltip);
            // The pointer at (160, 940) is over the image. x 400 is 240 px to the right of its 100
            // px width, so that position is off it.
            Host.MoveMouse(160f, 940f);
            Game.Frames(1);
            Assert.True(tooltip.activeSelf);
            Host.MoveMouse(400f, 940f);
            Game.Frames(1);
            Assert.False(tooltip.activeSelf);

            var left = Add<Selectable>("Left", Vector2.zero);
            var right = Add<Selectable>("Right", Vector2.zero);
            // Only selectOnRight is set, so East from left finds right. right has no link back:
            // its direction to left is -1, and North from left is null.
            left.navigation = new Navigation { selectOnRight = right };
            Assert.Equal(Direction.East, left.GetNeighborDirection(right));
            Assert.Equal((Direction)(-1), right.GetNeighborDirection(left));
            Assert.Same(right, left.GetNeighborInDirection(Direction.East));
            Assert.Null(left.GetNeighborInDirection(Direction.North));
        }
    }
}
