/*
 * Each test builds a GameObject with one gallery script, delivers Unity messages through
 * Host.Deliver and steps frames. It then asserts on what the stub Host recorded: GUI draws, opened
 * URLs, loaded levels and played clips. Host.Drawn is read as the draws of the last frame only,
 * since the hidden panel's checks expect it empty after frames in which it drew. ShowPanel holds
 * the whole sequence for both panel theories, which differ only in the messages that show and hide
 * the panel.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GalleryTests : Scene
{
	// Nothing until shown; then the buttons; the second button drawn selects window 3, drawn with
	// videoTexture2, the third window 2, drawn with videoTexture1 on every pass; hidden again, nothing.
	static void ShowPanel(Type type, string title, string show, string hide)
	{
		var panel = new GameObject("panel", typeof(BoxCollider), type);
		var video = new Texture2D(4, 4);
		// Only ThenNowComparisonGui gets a MovieTexture. The fields are set by reflection, so each
		// listed type needs public fields videoTexture1 and videoTexture2 that accept the value
		// given; otherwise GetField returns null or SetValue throws.
		Texture video1 = type == typeof(ThenNowComparisonGui) ? new MovieTexture() : new Texture2D(4, 4);
		type.GetField("videoTexture2").SetValue(panel.GetComponent(type), video);
		type.GetField("videoTexture1").SetValue(panel.GetComponent(type), video1);
		// The collider sent as the argument of both the show and the hide message.
		var visitor = Make<BoxCollider>();
		Frames(1);
		Assert.Empty(Host.Drawn);

		Host.Deliver(panel, show, visitor);
		Frames(1);
		var buttons = Host.Drawn.Where(d => d.kind == "Button").ToArray();
		// Exactly four buttons on the first shown frame, in drawing order.
		Assert.Equal(4, buttons.Length);
		Assert.Equal(title, buttons[1].text);
		// Clicking the centre keeps the point inside the rect, since Rect.Contains excludes the
		// right and bottom edges.
		Action<Drawn> click = d => Host.Click(d.rect.x + d.rect.width / 2, d.rect.y + d.rect.height / 2);
		click(buttons[1]);
		// Two frames leave room for the frame that takes the click and one after it that draws the
		// result.
		Frames(2);
		Assert.Contains(Host.Drawn, d => d.kind == "Window" && d.texture == video);
		click(buttons[2]);
		Frames(2);
		// Exactly one window, so choosing the third button replaced the one the second button
		// opened.
		Assert.Equal(new[] { video1 }, Host.Drawn.Where(d => d.kind == "Window").Select(d => d.texture));

		Host.Deliver(panel, hide, visitor);
		Frames(1);
		Assert.Empty(Host.Drawn);
	}

	[Theory]
	[InlineData(typeof(LasMeninasPanel), " Diego Velázquez, Las Meninas, La Famille de Philippe IV, 1656")]
	[InlineData(typeof(InfantaMargueriteButtonPanel), "l'infante Marguerite-Thérèse (5 ans)")]
	[InlineData(typeof(InfantaMargueriteTriggerPanel), "l'infante Marguerite-Thérèse (5 ans)")]
	[InlineData(typeof(InfantaWindowLayoutPanel), "")]
	[InlineData(typeof(McLuhanLinkPanel), "marshallmcluhanspeaks.com")]
	[InlineData(typeof(PaintingBlankHotspotGui), "")]
	[InlineData(typeof(PaintingDoorLatchGui), "Don José Nieto Velázquez a la main sur un loquet de porte")]
	[InlineData(typeof(PaintingVanishingLinesGui), "Les lignes de fuite convergent vers Don José Nieto Velázquez")]
	[InlineData(typeof(CameraChangeHelpGui), "APPUYER SUR C POUR CHANGER DE CAMERA")]
	[InlineData(typeof(CameraControlsHelpGui), "C = change camera   F = tire")]
	[InlineData(typeof(ThenNowComparisonGui), "THEN")]
	public void TriggerPanelShowsWhileAColliderIsInside(Type type, string title) =>
		ShowPanel(type, title, "OnTriggerEnter", "OnTriggerExit");

	[Theory]
	[InlineData(typeof(ArachneMetamorphosesPanel), "Rubens-(copie) Metamorphoses d'Ovide, Arachnee")]
	[InlineData(typeof(IsabelVelascoGalleryPanel), "Ménine, (demoiselle d'honneur) doña Isabel de Velasco")]
	[InlineData(typeof(MarcelaUlloaGalleryPanel), "doña Marcela de Ulloa (Chaperonne de la princesse) ")]
	[InlineData(typeof(MeninaHonorGalleryPanel), "Ménine, (demoiselle d'honneur) doña María Agustina Sarmiento de Sotomayor")]
	[InlineData(typeof(PertusatoGalleryPanel), "Nicolas Pertusato")]
	[InlineData(typeof(VelasquezGalleryPanel), "Velasquez (qui regarde t'il?)")]
	public void HoverPanelShowsWhileTheMouseIsOver(Type type, string title) =>
		ShowPanel(type, title, "OnMouseOver", "OnMouseExit");

	[Theory]
	[InlineData(typeof(ClickableImage11), 11)]
	[InlineData(typeof(ClickableImage12), 12)]
	[InlineData(typeof(ClickableImage13), 13)]
	[InlineData(typeof(ClickableImage14), 14)]
	public void ClickableImageOpensItsPicture(Type type, int number)
	{
		var image = new GameObject("image", typeof(BoxCollider), type);
		string url = "file:///Users/Fenvoria/SI4/si4-ib-" + number + ".JPG";
		// The first press, on LinuxPlayer, opens the URL. After the switch to WindowsWebPlayer,
		// the same URL goes through ExternalEval as a window.open call, and both land in
		// Host.Opened in that order.
		Host.Deliver(image, "OnMouseDown");
		Application.platform = RuntimePlatform.WindowsWebPlayer;
		Host.Deliver(image, "OnMouseDown");
		Assert.Equal(new[] { url, "window.open('" + url + "');" }, Host.Opened);
	}

	[Theory]
	[InlineData(typeof(LabelTextDisplay))]
	[InlineData(typeof(TriggerLabelDisplay))]
	[InlineData(typeof(TriggerLabelDisplayB))]
	public void LabelChangesWhenAColliderEntersAndStays(Type type)
	{
		var label = new GameObject("label", typeof(BoxCollider), type);
		Frames(1);
		// Before any collider arrives, exactly one label is drawn, with empty text.
		Assert.Equal("", Assert.Single(Host.Drawn).text);
		Host.Deliver(label, "OnTriggerEnter", Make<BoxCollider>());
		// Exit is sent right after enter, and the new text must remain, so leaving does not clear
		// it.
		Host.Deliver(label, "OnTriggerExit", Make<BoxCollider>());
		Frames(2);
		Assert.Equal("mqlsdkfqlkfj", Assert.Single(Host.Drawn).text);
	}

	[Fact]
	public void MouseClickButtonSwapsItsTexture()
	{
		var button = Make<MouseClickButtonGUI>(typeof(GUITexture));
		button.normalTex = new Texture2D(1, 1);
		button.hovertex = new Texture2D(1, 1);
		button.tableau = new Texture2D(1, 1);
		// Enter shows hovertex, down shows tableau and exit goes back to normalTex, each checked
		// as the same texture object by reference.
		Host.Deliver(button.gameObject, "OnMouseEnter");
		Assert.Same(button.hovertex, button.guiTexture.texture);
		Host.Deliver(button.gameObject, "OnMouseDown");
		Assert.Same(button.tableau, button.guiTexture.texture);
		Host.Deliver(button.gameObject, "OnMouseExit");
		Assert.Same(button.normalTex, button.guiTexture.texture);
	}

	[Fact]
	public void CollisionShowsTheGuiTexture()
	{
		var shower = Make<OnCollideGuiTexture>();
		shower.tex = Make<GUITexture>();
		// The texture starts disabled, so the assert shows that the collision turned it on.
		shower.tex.enabled = false;
		Host.Deliver(shower.gameObject, "OnCollisionEnter", new Collision { collider = Make<BoxCollider>() });
		Assert.True(shower.tex.enabled);
	}

	[Fact]
	public void TypewriterAppendsALetterEachPauseWithItsSound()
	{
		var writer = Make<TypewriterText>(typeof(GUIText), typeof(AudioSource));
		writer.guiText.text = "Hi!";
		writer.sound = new AudioClip();
		Frames(1);
		// One letter of the starting text is added on the first frame and one more after each ten
		// frames, each with one clip: three letters give three clips.
		Assert.Equal("ssdfgg gfdsdffgggH", writer.guiText.text);
		Frames(10);
		Assert.Equal("ssdfgg gfdsdffgggHi", writer.guiText.text);
		Frames(10);
		Assert.Equal("ssdfgg gfdsdffgggHi!", writer.guiText.text);
		Assert.Equal(3, Host.Clips.Count);
	}

	[Theory]
	[InlineData(typeof(LevelBeforeLoader00), "LevelBefore", "N00FestivalSF-00")]
	[InlineData(typeof(LevelBeforeLoader01), "LevelBefore", "N00FestivalSF-01")]
	[InlineData(typeof(LevelBeforeLoader02), "LevelBefore", "N00FestivalSF-02")]
	[InlineData(typeof(LevelBeforeLoader03), "LevelBefore", "N00FestivalSF-03")]
	[InlineData(typeof(LevelBeforeLoaderAccueil), "LevelBefore", "N00FestivalSF-00Accueil")]
	[InlineData(typeof(LevelNextLoader00), "NextLevel", "N00FestivalSF-00")]
	[InlineData(typeof(LevelNextLoader01), "NextLevel", "N00FestivalSF-01")]
	[InlineData(typeof(LevelNextLoader02), "NextLevel", "N00FestivalSF-02")]
	[InlineData(typeof(LevelNextLoader03), "NextLevel", "N00FestivalSF-03")]
	[InlineData(typeof(LevelNextLoader04), "NextLevel", "N00FestivalSF-04")]
	[InlineData(typeof(ReloadLoader00), "Reload", "N00FestivalSF-00")]
	[InlineData(typeof(ReloadLoader01), "Reload", "N00FestivalSF-01")]
	[InlineData(typeof(ReloadLoader02), "Reload", "N00FestivalSF-02")]
	[InlineData(typeof(ReloadLoaderAccueil), "Reload", "N00FestivalSF-00Accueil")]
	public void KeyboardLoaderAsksForItsLevelWhileItsButtonIsHeld(Type type, string button, string level)
	{
		new GameObject("loader", type);
		// Two frames without the button load nothing; one frame with it held must load exactly one
		// level.
		Frames(2);
		Assert.Empty(Host.Levels);
		Host.Hold(button);
		Frames(1);
		Assert.Equal(new[] { level }, Host.Levels);
	}

	[Fact]
	public void MarathonLoadsOnlyForThePlayer()
	{
		var loader = new GameObject("trigger", typeof(BoxCollider), typeof(MarathonTriggerLoader));
		var other = Make<BoxCollider>();
		// An untagged collider loads nothing. Setting tag on the component writes its GameObject's
		// tag, and then Marathon is loaded once.
		Host.Deliver(loader, "OnTriggerEnter", other);
		Assert.Empty(Host.Levels);
		other.tag = "Player";
		Host.Deliver(loader, "OnTriggerEnter", other);
		Assert.Equal(new[] { "Marathon" }, Host.Levels);
	}
}
