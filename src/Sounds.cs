/*
 * Loads every game sound once as a static read-only handle, through the platform loader, with a
 * path under Sounds/ and the same 1.0f second argument. Loading happens during the class's static
 * initialization, so the handles exist before game code first reads them. The three fruit-fall
 * variants live in a nested class that has its own initializer and an array holding all three.
 */
using Impeller;
public static class Sounds {
  /// <summary>
  /// Paths are written out by hand and only mirror the field names, so a renamed or moved .wav file
  /// needs its string changed here as well.
  /// </summary>
  public static readonly ISoundHandle AnacondaEatMonkeys=Impeller.Global.Platform.LoadSound("Sounds/AnacondaEatMonkeys.wav",1.0f);
  public static readonly ISoundHandle Bloom=Impeller.Global.Platform.LoadSound("Sounds/Bloom.wav",1.0f);
  public static readonly ISoundHandle ButtonPress=Impeller.Global.Platform.LoadSound("Sounds/ButtonPress.wav",1.0f);
  public static readonly ISoundHandle ButtonRelease=Impeller.Global.Platform.LoadSound("Sounds/ButtonRelease.wav",1.0f);
  public static readonly ISoundHandle DeathThump=Impeller.Global.Platform.LoadSound("Sounds/DeathThump.wav",1.0f);
  public static readonly ISoundHandle EggHatch=Impeller.Global.Platform.LoadSound("Sounds/EggHatch.wav",1.0f);
  public static readonly ISoundHandle Extinct=Impeller.Global.Platform.LoadSound("Sounds/Extinct.wav",1.0f);
  public static readonly ISoundHandle FoxSquirrelJump=Impeller.Global.Platform.LoadSound("Sounds/FoxSquirrelJump.wav",1.0f);
  public static readonly ISoundHandle FoxWolfEat=Impeller.Global.Platform.LoadSound("Sounds/FoxWolfEat.wav",1.0f);
  public static readonly ISoundHandle FungusEat=Impeller.Global.Platform.LoadSound("Sounds/FungusEat.wav",1.0f);
  public static readonly ISoundHandle FungusPop=Impeller.Global.Platform.LoadSound("Sounds/FungusPop.wav",1.0f);
  /// <summary>
  /// A nested static class has its own type initializer, so these three sounds load when FruitFall
  /// is first touched, not as part of the Sounds fields.
  /// </summary>
  public static class FruitFall {
    public static readonly ISoundHandle FruitFall1=Impeller.Global.Platform.LoadSound("Sounds/FruitFall/FruitFall1.wav",1.0f);
    public static readonly ISoundHandle FruitFall2=Impeller.Global.Platform.LoadSound("Sounds/FruitFall/FruitFall2.wav",1.0f);
    public static readonly ISoundHandle FruitFall3=Impeller.Global.Platform.LoadSound("Sounds/FruitFall/FruitFall3.wav",1.0f);
    /// <summary>
    /// Must stay below the three fields it lists, because static initializers run in textual order
    /// and an earlier position would store nulls. Index 0 holds FruitFall1, index 1 holds
    /// FruitFall2 and index 2 holds FruitFall3.
    /// </summary>
    public static readonly ISoundHandle[] All=new ISoundHandle[] {FruitFall1,FruitFall2,FruitFall3};
  }
  /// <summary>
  /// The nested class above takes no part in the Sounds initialization, so in load order these
  /// fields follow straight on from FungusPop.
  /// </summary>
  public static readonly ISoundHandle GrassEatLarge=Impeller.Global.Platform.LoadSound("Sounds/GrassEatLarge.wav",1.0f);
  public static readonly ISoundHandle GrassEatSmall=Impeller.Global.Platform.LoadSound("Sounds/GrassEatSmall.wav",1.0f);
  public static readonly ISoundHandle HawkEat=Impeller.Global.Platform.LoadSound("Sounds/HawkEat.wav",1.0f);
  public static readonly ISoundHandle HerringTunaEat=Impeller.Global.Platform.LoadSound("Sounds/HerringTunaEat.wav",1.0f);
  public static readonly ISoundHandle JaguarEat=Impeller.Global.Platform.LoadSound("Sounds/JaguarEat.wav",1.0f);
  /// <summary>
  /// If any LoadSound call in this class throws, the whole type initializer fails. That access then
  /// raises TypeInitializationException, and Sounds stays unusable for the rest of the run.
  /// </summary>
  public static readonly ISoundHandle LoseInterlude=Impeller.Global.Platform.LoadSound("Sounds/LoseInterlude.wav",1.0f);
  public static readonly ISoundHandle MatchChange=Impeller.Global.Platform.LoadSound("Sounds/MatchChange.wav",1.0f);
  public static readonly ISoundHandle MatchFinished=Impeller.Global.Platform.LoadSound("Sounds/MatchFinished.wav",1.0f);
  public static readonly ISoundHandle MatchStart=Impeller.Global.Platform.LoadSound("Sounds/MatchStart.wav",1.0f);
  public static readonly ISoundHandle MenuShuffle=Impeller.Global.Platform.LoadSound("Sounds/MenuShuffle.wav",1.0f);
  public static readonly ISoundHandle MissionComplete=Impeller.Global.Platform.LoadSound("Sounds/MissionComplete.wav",1.0f);
  public static readonly ISoundHandle MonkeyFruitEat=Impeller.Global.Platform.LoadSound("Sounds/MonkeyFruitEat.wav",1.0f);
  public static readonly ISoundHandle NewCreaturePop=Impeller.Global.Platform.LoadSound("Sounds/NewCreaturePop.wav",1.0f);
  public static readonly ISoundHandle OrcaEatTuna=Impeller.Global.Platform.LoadSound("Sounds/OrcaEatTuna.wav",1.0f);
  public static readonly ISoundHandle OrcaEatTunaEnd=Impeller.Global.Platform.LoadSound("Sounds/OrcaEatTunaEnd.wav",1.0f);
  public static readonly ISoundHandle Poop2=Impeller.Global.Platform.LoadSound("Sounds/Poop2.wav",1.0f);
  public static readonly ISoundHandle SharkEat=Impeller.Global.Platform.LoadSound("Sounds/SharkEat.wav",1.0f);
  public static readonly ISoundHandle SharkEmerge=Impeller.Global.Platform.LoadSound("Sounds/SharkEmerge.wav",1.0f);
  public static readonly ISoundHandle SharkSubmerge=Impeller.Global.Platform.LoadSound("Sounds/SharkSubmerge.wav",1.0f);
  public static readonly ISoundHandle SquirrelEatAcorns=Impeller.Global.Platform.LoadSound("Sounds/SquirrelEatAcorns.wav",1.0f);
  public static readonly ISoundHandle SquirrelEatBerries=Impeller.Global.Platform.LoadSound("Sounds/SquirrelEatBerries.wav",1.0f);
  public static readonly ISoundHandle VultureEat=Impeller.Global.Platform.LoadSound("Sounds/VultureEat.wav",1.0f);
  public static readonly ISoundHandle VultureFly=Impeller.Global.Platform.LoadSound("Sounds/VultureFly.wav",1.0f);
  public static readonly ISoundHandle WhaleEat=Impeller.Global.Platform.LoadSound("Sounds/WhaleEat.wav",1.0f);
  public static readonly ISoundHandle WhaleSubmerge=Impeller.Global.Platform.LoadSound("Sounds/WhaleSubmerge.wav",1.0f);
  public static readonly ISoundHandle WhaleSurface=Impeller.Global.Platform.LoadSound("Sounds/WhaleSurface.wav",1.0f);
  public static readonly ISoundHandle WinInterlude=Impeller.Global.Platform.LoadSound("Sounds/WinInterlude.wav",1.0f);
  /// <summary>
  /// Last field, so it loads after every other Sounds field. No field here refers to another, so
  /// new handles can go anywhere in the list.
  /// </summary>
  public static readonly ISoundHandle WolfPackEat=Impeller.Global.Platform.LoadSound("Sounds/WolfPackEat.wav",1.0f);
}
