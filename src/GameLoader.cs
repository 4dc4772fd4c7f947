/*
 * Sets up app-wide services before the first scene loads. A static hook asks the singleton to
 * initialize, and its initialize step does several things: it finds or creates an event system
 * that is kept across scene loads, adds a console UI in debug builds, starts AppsFlyer, and then
 * logs every later active-scene change.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using RenbeTec.Core;
public class GameLoader:Singleton<GameLoader> {
  private static bool SceneInitialized=false;
  [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
  private static void InitializeGameLoader() {
    GameLoader.Instance.Initialize();
  }
  protected override void OnInitialize() {
    // The flag is static and is set only after setup finishes, so a repeat call returns here and
    // never adds a second console or scene handler.
    if(SceneInitialized) {
      return;
    }
    var eventSystem=FindObjectOfType(typeof(UnityEngine.EventSystems.EventSystem));
    if(eventSystem==null) {
      eventSystem=Instantiate(Resources.Load("Prefabs/EventSystem"));
    }
    eventSystem.name="(Singleton) Event System";
    DontDestroyOnLoad(eventSystem);
    ConfigureKonsole();
    AppSetup();
    SceneInitialized=true;
    base.OnInitialize();
    SceneManager.activeSceneChanged+=SceneManager_activeSceneChanged;
  }
  private void SceneManager_activeSceneChanged(Scene previousScene,Scene nextScene) {
    Debug.LogFormat("GAME LOADER - Active Scene Changed from {0} to {1} ",previousScene.name,nextScene.name);
  }
  private void AppSetup() {
    InitializeAppsFlyer();
  }
  private void ConfigureKonsole() {
    if(!Debug.isDebugBuild) {
      return;
    }
    Instantiate(Resources.Load("Prefabs/ConsoleUI"));
  }
  private void InitializeAppsFlyer() {
    var devKey="YOUR_APPSFLYER_DEV_KEY";
    var appKey="YOUR_APPSFLYER_APP_ID";
    Debug.LogFormat("GameLoader::InitializeAppsFlyer - Apps Flyer initializing with AppKey: {0}.",appKey);
    AppsFlyer.setAppID(appKey);
    AppsFlyer.init(devKey);
  }
}
