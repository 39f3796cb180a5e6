/*
 * Tests the game's scene scripts by building their objects with Engine.Create, which sets fields
 * before Awake. Each test then moves time on with Frame or Run. It asserts on which objects are
 * active, on sprites, on the Sta and Listen statics, and on the calls the activity recorded.
 */
using System.Linq;
using System.Reflection;
using EasyMobile;
using EasyMobile.Demo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SceneTests : EngineTest
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void WatchAdButtonShowsOnlyWhenTheAdIsReady(bool ready)
    {
        // Init comes first so the script's ready check reaches the activity. Exactly one isAdReady
        // call is expected during Create, before any frame has run.
        AndroidManager.Init();
        Sta.isRead = ready;
        GameObject g = new GameObject("g");
        // The object starts in the opposite state to the expected one, so the final assertion
        // shows that the script changed it during the ten frames of Run(0.1).
        g.SetActive(!ready);

        Engine.Create<IsReadyWatchAD>("WatchAd", watch => watch.g = g);
        Assert.Equal(new[] { "isAdReady(home_mfzs)" }, Activity.calls);
        Engine.Run(0.1);

        Assert.Equal(ready, g.activeSelf);
    }

    [Fact]
    public void FlashPlaysOnceARun()
    {
        Sta.isFlash = 0;
        GameObject first = Hidden("F"), later = Hidden("F");

        Engine.Create<IsFlash>("Flash", flash => flash.F = first);
        // 90 frames leave the object shown and 10 more hide it. So the flash is expected to end
        // between 0.9 and 1.0 seconds, and Sta.isFlash is 1 after it.
        Engine.Run(0.9);
        Assert.True(first.activeSelf);
        Engine.Run(0.1);
        Assert.False(first.activeSelf);
        Assert.Equal(1, Sta.isFlash);

        // With Sta.isFlash no longer 0, a second script leaves its object hidden.
        Engine.Create<IsFlash>("Flash", flash => flash.F = later);
        Assert.False(later.activeSelf);
    }

    [Fact]
    public void TimerHidesAfterSixtySecondsFromEachEnable()
    {
        // The timer runs 59 seconds, is disabled and enabled again (the disable also stops the
        // object's coroutines), then runs 59 more. That is 118 seconds in all but only 59 since
        // the enable, so the object stays shown. The next 1.5 seconds pass 60 and hide it.
        GameObject timer = Engine.Create<DJS>("Timer").gameObject;
        Engine.Run(59);
        timer.SetActive(false);
        timer.SetActive(true);
        Engine.Run(59);
        Assert.True(timer.activeSelf);
        Engine.Run(1.5);
        Assert.False(timer.activeSelf);
    }

    [Fact]
    public void PoolReusesAHiddenObjectPlacedAndParentedAsAsked()
    {
        Pool pool = Engine.Create<Pool>("Pool", p => p.prefab = Engine.Create<Image>("Bullet").gameObject);
        // One frame runs every script's Start before the pool is used.
        Engine.Frame(Engine.Step);
        Transform parent = new GameObject("Board").transform;
        Vector3 position = new Vector3(1, 2, 3);
        Quaternion rotation = new Quaternion(0, 0, 1, 0);

        // No hidden copy exists yet, so a new one is made. Instantiate clones each component, so
        // the copy has its own Image.
        GameObject made = Pool.instance.Create(new Vector3(), new Quaternion(), null);
        Assert.NotNull(made.GetComponent<Image>());
        Assert.NotSame(pool.prefab, made);
        pool.Delete(made);
        Assert.False(made.activeSelf);

        GameObject reused = Pool.instance.Create(position, rotation, parent);
        Assert.Same(made, reused);
        Assert.True(reused.activeSelf);
        Assert.Equal(position, reused.transform.position);
        Assert.Equal(rotation, reused.transform.rotation);
        Assert.Same(parent, reused.transform.parent);
    }

    [Fact]
    public void PoolDestroysAnObjectItDoesNotHold()
    {
        Pool pool = Engine.Create<Pool>("Pool", p => p.prefab = new GameObject("Bullet"));
        GameObject stranger = new GameObject("Stranger");
        pool.Delete(stranger);
        Assert.DoesNotContain(stranger, Engine.objects);
    }

    static SkinManager Skin()
    {
        return Engine.Create<SkinManager>("Skin", skin =>
        {
            foreach (FieldInfo field in typeof(SkinManager).GetFields())
            {
                field.SetValue(skin, Engine.Create<Image>(field.Name).gameObject);
            }
        });
    }

    [Theory]
    [InlineData("Fondue", "PF_2", true)]
    [InlineData("Udon Salmon", "PF_7", false)]
    [InlineData("Gado Gado", "PF_11", false)]
    public void SkinManagerPicksTheWorldsFolder(string world, string cell, bool white)
    {
        GameState.currentSubWorldName = world;
        Listen.iswhite = Listen.iswhitePan = !white;
        SkinManager skin = Skin();
        Engine.Frame(Engine.Step);

        Assert.Equal(cell, Listen.cell);
        Assert.Equal(white, Listen.iswhite);
        Assert.Equal(white, Listen.iswhitePan);
        // Resources.Load keeps one Sprite per path, which is what lets Assert.Same compare the
        // two.
        Assert.Same(Resources.Load<Sprite>("PF/" + cell + "/back"), skin.back.GetComponent<Image>().sprite);
        Assert.All(typeof(SkinManager).GetFields().Where(field => field.Name != "centerPoint"),
            field => Assert.StartsWith("PF/" + cell + "/", ((GameObject)field.GetValue(skin)).GetComponent<Image>().sprite.name));
    }

    [Fact]
    public void FirstGroupOfWorldsKeepsTheScenesSpritesAndTheStartValues()
    {
        GameState.currentSubWorldName = "Fondue";
        Skin();
        Engine.Frame(Engine.Step);
        GameState.currentSubWorldName = "Secret Spiral";
        SkinManager skin = Skin();
        // Fondue runs first and leaves PF_2 and true flags in Listen. Secret Spiral must then set
        // PF_11 and clear both flags, while back's new Image keeps no sprite.
        Engine.Frame(Engine.Step);

        Assert.Equal("PF_11", Listen.cell);
        Assert.False(Listen.iswhite || Listen.iswhitePan);
        Assert.Null(skin.back.GetComponent<Image>().sprite);
    }

    [Fact]
    public void AdPictureFollowsTheSkin()
    {
        Listen.cell = "PF_4";
        Image image = Engine.Create<Image>("Ad");
        image.gameObject.AddComponent<ChangeI>();
        Engine.Frame(Engine.Step);
        Assert.Same(Resources.Load<Sprite>("PF/PF_4/ad"), image.sprite);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void EscapeAsksBeforeQuitting(int button, bool quits)
    {
        Engine.Create<DemoHomeController>("Home");
        Input.Release(KeyCode.Escape);
        Assert.Contains("\"Exit App\"", Log(() => Engine.Frame(Engine.Step)));

        // Button 0 of the exit alert quits; button 1 does not.
        NativeUI.shown.Press(button);
        Assert.Equal(quits, Application.quit);
    }

    [Fact]
    public void RestartLoadsTheActiveSceneAgain()
    {
        // Loading Home first makes it the active scene. Restart must load it again, and that
        // reload destroys the home object because nothing kept it.
        SceneManager.LoadScene("Home");
        DemoHomeController home = Engine.Create<DemoHomeController>("Home");
        string loaded = null;
        System.Action<Scene> onLoaded = scene => loaded = scene.name;
        SceneManager.sceneLoaded += onLoaded;
        home.Restart();
        SceneManager.sceneLoaded -= onLoaded;

        Assert.Equal("Home", loaded);
        Assert.DoesNotContain(home.gameObject, Engine.objects);
    }
}
