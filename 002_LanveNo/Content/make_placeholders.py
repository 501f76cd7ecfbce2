#!/usr/bin/env python3
# Blank placeholders for the missing art, sprite data, font and sounds.
# Writes every asset the game loads as an uncompressed MonoGame DesktopGL .xnb
# beside this script: plain-colour textures, one-box sprite data (Spx), a block
# font (DebugFont) and short silent sounds. Run: python3 make_placeholders.py
import os, struct

HERE = os.path.dirname(os.path.abspath(__file__))

# folder: names (each is <folder>/<name>.xnb, relative to the output folder)
TEXTURES = """
Content: gamefont GoblinKing
Content/System: SafeArea DebugPoint SYS_Sphere SYS_Square
Content/2D: Ending_1stDemo Interface_TEX0 GameOver_TEX0 PlayerInfo_TEX0 ClearBonus_TEX
Content/Ending: BackGround End_Chara_TEX0 Credit_TEX0
Content/Result: Result_BG_TEX0 Result_Title_TEX0 Result_Window_TEX0
Content/SkillSetup: Tips00 Tips01 Tips02 Tips03 Tips04 Tips05 Tips06 Tips07 Tips08 Tips09 SKL_MainParts_TEX
Content/Stage: STG00 STG01 STG02 STG03 STG04 STG05 STG06 STG07 STG08 STG09 STG10 STG12 STG13 STG16
Content/Stage/Wall: Wall_TEX0
Content/Title: BeforePlaying ControlGuide_TEX HowToPlay00 HowToPlay01 HowToPlay02 HowToPlay03
  HowToPlay04 HowToPlay05 HowToPlay06 HowToPlay07 HowToPlay08 SurviveModeRule TitleBug_1stScreen
  TitleBug_Abutton TitleBug_Cartridge TitleBug_Frame TitleBug_SandStorm TitleBug_Skip Title_BG
  Title_CharaIntro1 Title_CharaIntro1_Eng Title_CharaIntro2 Title_CharaIntro2_Eng Title_CharaIntro3
  Title_CharaIntro3_Eng Title_Logo_Bug Title_SaveMe_TEX0 TitleMenu_TEX0 TitleLogo_TEX0
  TitleLogo_EN_TEX0 Difficulty_TEX0 GameMode_TEX0
Content/Player/Base: Base_TEX0
Content/Player/Fighter: FIG_COL0_TEX0 FIG_COL1_TEX0 FIG_COL2_TEX0 FIG_COL3_TEX0
Content/Player/Ninja: NIN_COL0_TEX0 NIN_COL1_TEX0 NIN_COL2_TEX0 NIN_COL3_TEX0
Content/Player/Amazon: AMZ_COL0_TEX0 AMZ_COL1_TEX0 AMZ_COL2_TEX0 AMZ_COL3_TEX0
Content/Player/Mage: MAG_COL0_TEX0 MAG_COL1_TEX0 MAG_COL2_TEX0 MAG_COL3_TEX0
Content/Monster/Goblin: Goblin_TEX0
Content/Monster/Goblin_Guard: Goblin_Guard_TEX0
Content/Monster/Goblin_Cheaf: Goblin_Cheaf_TEX0
Content/Monster/Goblin_Balloon: GobBalloon_TEX0
Content/Monster/Zombie: Zombie_TEX0 Zombie_Goul_TEX0
Content/Monster/Ghost: Ghost_TEX0
Content/Monster/Specter: Specter_TEX0
Content/Monster/Lych: Lych_TEX0
Content/Monster/Daemon: Daemon_TEX0 Daemon_Hell_TEX0 Daemon_Lord_TEX0
Content/Monster/Succubus: Succubus_TEX0 Succubus_Lilith_TEX0 Succubus_Blood_TEX0 Succubus_Queen_TEX0
Content/Monster/DarkKnight: DarkKnight_TEX0 DarkKnight_NoShield_TEX0 DarkKnight_Blood_TEX0
  DarkKnight_Blood_NoShield_TEX0 DarkKnight_Gold_TEX0 DarkKnight_Gold_NoShield_TEX0
Content/Monster/Minotaur: Minotaur_TEX0 Minotaur_Dark_TEX0
Content/Monster/Centipede: Centipede_TEX0 Centipede_Dark_TEX0
Content/Monster/Dragonoid: Dragonoid_TEX0 Dragonoid_Dark_TEX0 Dragonoid_King_TEX0
Content/Monster/Dragon: Dragon_TEX0 GreenDragon_TEX0 RedDragon_TEX0
Content/Monster/MasterGoblin: MasterGoblin_TEX0
Content/Effect/Common: Barricade_TEX0 Hit_TEX0 Princess_TEX0 Catapult_TEX0 Fire_TEX0 Love_TEX0
  Combo_TEX0 GameInfo_TEX0 SpAtk_TEX0 Secret_TEX0 BlackMask_TEX0 yk2_TEX0
"""

SPRITES = """
Content: GBKing
Content/Player/Base: Base
Content/Player/Fighter: FIG
Content/Player/Ninja: NIN
Content/Player/Amazon: AMZ
Content/Player/Mage: MAG
Content/Monster/Goblin: Goblin
Content/Monster/Goblin_Guard: Goblin
Content/Monster/Goblin_Cheaf: Goblin
Content/Monster/Goblin_Balloon: GobBalloon
Content/Monster/Zombie: Zombie
Content/Monster/Ghost: Ghost
Content/Monster/Specter: Specter
Content/Monster/Lych: Lych
Content/Monster/Daemon: Daemon
Content/Monster/Succubus: Succubus
Content/Monster/DarkKnight: DarkKnight
Content/Monster/Minotaur: Minotaur
Content/Monster/Centipede: Centipede
Content/Monster/Dragonoid: Dragonoid
Content/Monster/Dragon: Dragon
Content/Monster/MasterGoblin: MasterGoblin
Content/Effect/Common: Barricade Hit Princess Catapult Fire Love Combo GameInfo SpAtk Secret BlackMask yk2
Content/2D: Interface GameOver PlayerInfo ClearBonus
Content/Title: Title_SaveMe Title_Menu Title_Logo Difficulty GameMode
Content/Stage/Wall: Wall
Content/SkillSetup: SKL_MainParts
Content/Ending: End_Chara Credit Credit_EN
"""

# SoundManager.SEList (but NoSound) and the 12 tracks of SoundManager.BGMList
SOUNDS = """
Content/Sound: SE00_Entry SE01_Select SE02_Cancel SE03_Respawn SE04_Swing_S SE05_Swing_M SE07_Damage
  SE08_Fire_S SE09_Fire_L SE10_Boomerang SE11_DecoyCountDown SE12_DecoyBlow SE13_BossWalk
  SE14_DragonDead SE15_BossDead SE16_Charge SE17_Ghost SE21_Shild SE22_Heart SE23_BarWarn
  SE24_BarMake SE25_BarDmg SE26_BarBreak SE28_BreakRock SE29_Count SE30_NesPowerON SE31_NesPowerOFF
  SE32_TVDesert SE33_FooFoo SE35_Tornade SE36_GhostDead SE37_MinotaurPunch SE38_MinotaurBorn
  SE39_Burning SE40_BalloonFlying SE41_FlyingDragon SE42_CounterAttack SE43_Guard SE44_MagicShield
  SE45_NinjaSmoke SE46_BarDamage_Danger SE50_Drgnd_Jump SE51_Drgnd_Attk SE52_Drgnd_SPAttk
  SE57_Scream4 SE58_Build SE59_NinAtk3a SE60_AMA_RapitFire SE61_NinAtk3c SE62_Guard SE63_FullRepair
  SE65_EndingScream SE66_YK2man_StageIn SE68_YK2man_StageOut SE69_Nin_DrgnSpirl
  BGM00_Title BGM01_Battle1 BGM02_Battle2 BGM03_Battle3 BGM04_Battle4 BGM05_Boss1 BGM06_Boss2
  BGM07_SetUp BGM08_LastBoss BGM09_Ending JINGLE00_StageClear JINGLE00_GameOver
"""

SIZES = {"Content/gamefont": (128, 256), "Content/System/SYS_Sphere": (128, 128)}
LIGHT = (230, 230, 200)          # font glyphs
NS = "Microsoft.Xna.Framework.Content."
XNA = ", Microsoft.Xna.Framework"  # MonoGame maps this to its own assembly


def assets(table):
    folder = None
    for word in table.split():
        if word.endswith(":"):
            folder = word[:-1]
        else:
            yield folder, folder + "/" + word


def i32(*v): return struct.pack("<%di" % len(v), *v)


def n7(n):                       # 7-bit encoded int
    out = b""
    while n >= 0x80:
        out += bytes([n & 0x7F | 0x80])
        n >>= 7
    return out + bytes([n])


def xnb(path, readers, body):    # body starts after the primary object's reader index
    head = n7(len(readers))
    for r in readers:
        name = r.encode()
        head += n7(len(name)) + name + i32(0)
    data = head + n7(0) + n7(1) + body
    full = os.path.join(HERE, os.path.relpath(path, "Content") + ".xnb")
    os.makedirs(os.path.dirname(full), exist_ok=True)
    with open(full, "wb") as f:
        f.write(b"XNBd" + bytes([5, 0]) + struct.pack("<I", 10 + len(data)) + data)


def texture(w, h, rgb):          # SurfaceFormat.Color, one mip level
    return i32(0, w, h, 1, w * h * 4) + bytes(rgb + (255,)) * (w * h)


FOLDERS = [line.split(":")[0] for line in TEXTURES.splitlines() if ":" in line]


def grey(folder):                # a different mid-grey per folder
    g = 70 + 4 * FOLDERS.index(folder)
    return (g, g, g)


for folder, path in assets(TEXTURES):
    w, h = SIZES.get(path, (32, 32))
    rgb = LIGHT if path == "Content/gamefont" else grey(folder)
    xnb(path, [NS + "Texture2DReader"], texture(w, h, rgb))

# Spx: 1 cut, 1 pattern of 1 part (centred), 96 animations of 1 key of 72 frames
spx_readers = ["SpxSprite.SpxReader, SpxSprite", NS + "Int32Reader", NS + "BooleanReader"] + [
    NS + "%s`1[[SpxSprite.%s, SpxSprite]]" % (kind, cls)
    for cls in ["CutData", "PatternData", "PartData", "AnimationData", "KeyFrameData"]
    for kind in ["ListReader", "ReflectiveReader"]]


def obj(cls, data, lst=False):   # reader index + data (a list's data starts with its count)
    kind = "ListReader" if lst else "ReflectiveReader"
    return n7(spx_readers.index(NS + "%s`1[[SpxSprite.%s, SpxSprite]]" % (kind, cls)) + 1) + data


cut = obj("CutData", i32(0, 0, 0, 32, 32))
part = obj("PartData", i32(0, 0, 0, -16, -16, 32, 32) + bytes([0, 0, 0]) + i32(0))
pattern = obj("PatternData", obj("PartData", i32(1) + part, True))
anims = b"".join(obj("AnimationData", obj("KeyFrameData", i32(1) + obj("KeyFrameData", i32(i, 0, 72)), True)
                     + i32(72)) for i in range(96))
spx = (i32(1, 1, 0, 0, 96) + obj("CutData", i32(1) + cut, True)
       + obj("PatternData", i32(1) + pattern, True) + obj("AnimationData", i32(96) + anims, True))
for folder, path in assets(SPRITES):
    xnb(path, spx_readers, spx)

# DebugFont: ASCII 32..126 in 8x8 cells, 16 to a row of a 128x48 sheet
font_readers = [NS + "SpriteFontReader", NS + "Texture2DReader",
                NS + "ListReader`1[[Microsoft.Xna.Framework.Rectangle%s]]" % XNA, NS + "RectangleReader",
                NS + "ListReader`1[[System.Char, mscorlib]]", NS + "CharReader",
                NS + "ListReader`1[[Microsoft.Xna.Framework.Vector3%s]]" % XNA, NS + "Vector3Reader"]
chars = range(32, 127)
font = (n7(2) + texture(128, 48, LIGHT)
        + n7(3) + i32(len(chars)) + b"".join(i32((c - 32) % 16 * 8, (c - 32) // 16 * 8, 8, 8) for c in chars)
        + n7(3) + i32(len(chars)) + i32(0, 0, 8, 8) * len(chars)
        + n7(5) + i32(len(chars)) + bytes(chars)
        + i32(8) + struct.pack("<f", 0)
        + n7(7) + i32(len(chars)) + struct.pack("<3f", 0, 8, 0) * len(chars)
        + bytes([1]) + b"?")
xnb("Content/DebugFont", font_readers, font)

# Sounds: 0.5 s of 16-bit mono PCM silence at 8000 Hz
RATE, SAMPLES = 8000, 4000
wave = struct.pack("<HHIIHHH", 1, 1, RATE, RATE * 2, 2, 16, 0)
sound = i32(len(wave)) + wave + i32(SAMPLES * 2) + bytes(SAMPLES * 2) + i32(0, SAMPLES, 500)
for folder, path in assets(SOUNDS):
    xnb(path, [NS + "SoundEffectReader"], sound)
