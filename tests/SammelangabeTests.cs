/*
 * Drives the Sammelangabe add-in through a Host built from text lines, "sheet|name|width|height"
 * and "symbol|x|y|Property=Value…", each describing a surface texture symbol. Choosing a general
 * symbol must place, at its height, one copy of each other distinct symbol between the sketched
 * symbols KlammerAuf and KlammerZu. Further tests check which later edits (placing, deleting,
 * dragging) rebuild that note and which leave it untouched, and how copies are filtered, merged
 * and sorted. Each test owns a fresh Host in a using block, so no drawing state carries over
 * between tests.
 */
using System.Linq;
using Inventor;
using ITAddInServer2023.Tools;
using Xunit;

public class SammelangabeTests
{
    /// <summary>
    /// Ra 3,2 appears twice but must yield one copy, "x" is a single letter and must be left out,
    /// and only Ra 0,8 carries a production method.
    /// </summary>
    static readonly string[] Drawing =
    {
        "sheet|Blatt:1|42|29.7",
        "symbol|4|24|SamplingLength=Ra 6,3",
        "symbol|12|18|SamplingLength=Ra 3,2",
        "symbol|20|14|SamplingLength=Ra 1,6",
        "symbol|28|18|SamplingLength=Ra 3,2",
        "symbol|14|8|SamplingLength=Ra 0,8|ProductionMethod=geschliffen",
        "symbol|33|12|SamplingLength=x",
    };

    /// <summary>
    /// Lists the names of the sketched symbols on the sheet, which after a note is built are just
    /// the two brackets.
    /// </summary>
    static string[] Brackets(Host host) => host.Sheet.SketchedSymbols.Cast<SketchedSymbol>().Select(s => s.Name).ToArray();

    [Fact]
    public void SammelangabeBracketsOneCopyOfEachOtherSymbolBesideTheChosenOne()
    {
        using (Host host = new Host(Drawing))
        {
            // Without a chosen symbol the button only prompts for one.
            host.RibbonButton("Sammelangabe_StandAlone").PerformClick();
            Assert.Equal("Bitte Rauheitssymbol anklicken!\n", host.Messages.Shown);

            SurfaceTextureSymbol general = host.Symbol("Ra 6,3");
            host.ChooseGeneralSymbol(general);
            SurfaceTextureSymbol[] copies = host.Copies();
            // Copies are sorted by value; the general Ra 6,3, the duplicate Ra 3,2 and "x" are
            // absent.
            Assert.Equal(new[] { "Ra 0,8", "Ra 1,6", "Ra 3,2" }, host.SamplingLengths(copies));
            Assert.Equal("geschliffen", copies[0].ProductionMethod);
            Assert.Equal(new[] { "KlammerAuf", "KlammerZu" }, Brackets(host));
            // Inventor collections are 1-based, so these are the first and second sketched
            // symbols.
            SketchedSymbol open = host.Sheet.SketchedSymbols[1], close = host.Sheet.SketchedSymbols[2];
            // Left to right: general symbol, open bracket, copies, close bracket.
            Assert.True(general.Position.X < open.Position.X && open.Position.X < copies[0].Position.X && copies[2].Position.X < close.Position.X);
            Assert.All(copies, c => Assert.Equal(general.Position.Y, c.Position.Y));

            // Picks the original Ra 1,6, not its copy, as the new general symbol.
            SurfaceTextureSymbol second = host.Sheet.SurfaceTextureSymbols.Cast<SurfaceTextureSymbol>().First(s => s.SamplingLength == "Ra 1,6" && !copies.Contains(s));
            host.ChooseGeneralSymbol(second);
            // The former general Ra 6,3 now appears among the copies and Ra 1,6 does not.
            Assert.Equal(new[] { "Ra 0,8", "Ra 3,2", "Ra 6,3" }, host.SamplingLengths(host.Copies()));
            Assert.Equal(new[] { "KlammerAuf", "KlammerZu" }, Brackets(host));
            Assert.All(host.Copies(), c => Assert.Equal(second.Position.Y, c.Position.Y));
            // The old general symbol loses its Sammelangabe marker, and there is still only one
            // pair of brackets.
            Assert.False(general.AttributeSets.get_NameIsUsed("Sammelangabe"));
            Assert.Equal("Bitte Rauheitssymbol anklicken!\n", host.Messages.Shown);
        }
    }

    [Fact]
    public void PlacingASymbolWithTextRebuildsTheNoteButOneWithOnlyARoughnessValueDoesNot()
    {
        using (Host host = new Host(Drawing))
        {
            host.ChooseGeneralSymbol(host.Symbol("Ra 6,3"));
            // A new symbol with a production method rebuilds the note; Ra 12,5 sorts after Ra 3,2
            // by number, not by text.
            host.Inventor.MainWindow.PlaceSymbol(30, 5, "SamplingLength=Ra 12,5", "ProductionMethod=gefräst");
            Assert.Equal(new[] { "Ra 0,8", "Ra 1,6", "Ra 3,2", "Ra 12,5" }, host.SamplingLengths(host.Copies()));

            SurfaceTextureSymbol[] copies = host.Copies();
            // A symbol with only a maximum roughness changes nothing: the very same copy objects
            // remain.
            host.Inventor.MainWindow.PlaceSymbol(35, 5, "MaximumRoughness=Rz 25");
            Assert.Equal(copies, host.Copies());
        }
    }

    [Fact]
    public void DeletingASymbolRebuildsTheNoteWithoutItButDeletingACopyDoesNot()
    {
        using (Host host = new Host(Drawing))
        {
            host.ChooseGeneralSymbol(host.Symbol("Ra 6,3"));
            host.Drawing.SelectSet.Clear();
            host.Drawing.SelectSet.Select(host.Symbol("Ra 1,6"));
            // Deleting an original symbol drops its copy from the rebuilt note.
            host.Inventor.MainWindow.DeleteSelection();
            SurfaceTextureSymbol[] copies = host.Copies();
            Assert.Equal(new[] { "Ra 0,8", "Ra 3,2" }, host.SamplingLengths(copies));

            host.Drawing.SelectSet.Select(copies[0]);
            // Deleting a copy triggers no rebuild, so the other copy stays the same object.
            host.Inventor.MainWindow.DeleteSelection();
            Assert.Equal(new[] { copies[1] }, host.Copies());
        }
    }

    [Fact]
    public void DraggingMovesAnySymbolAndDraggingTheGeneralSymbolRebuildsTheNoteBesideItOnceTheMouseIsUp()
    {
        using (Host host = new Host(Drawing))
        {
            SurfaceTextureSymbol plain = host.Symbol("Ra 1,6");
            host.Drawing.SelectSet.Select(plain);
            // A plain symbol moves by the drag: X 20 plus 1 gives 21.
            host.Inventor.MainWindow.DragSelection(1, 0);
            Assert.Equal(21, plain.Position.X);

            SurfaceTextureSymbol general = host.Symbol("Ra 6,3");
            host.ChooseGeneralSymbol(general);
            // The general symbol drops from Y 24 to 14; its copies follow only later, hence the
            // pumping until every copy reaches Y 14.
            host.Inventor.MainWindow.DragSelection(2, -10);
            Assert.Equal(14, general.Position.Y);
            Assert.True(Host.PumpUntil(() => host.Copies().All(c => c.Position.Y == 14)));
            Assert.Equal(new[] { "Ra 0,8", "Ra 1,6", "Ra 3,2" }, host.SamplingLengths(host.Copies()));
            // The opening bracket moves to the new height as well.
            Assert.Equal(14, host.Sheet.SketchedSymbols[1].Position.Y);
        }
    }

    [Theory]
    [InlineData("de-DE")]
    [InlineData("en-US")]
    public void CopiesAreOrderedByTheFirstNumberInTheSamplingLengthWrittenWithCommaOrDot(string culture)
    {
        Host.InCulture(culture, () =>
        {
            // Every symbol sits at the same point; the values mix comma and dot, and "1,6 / 0,8"
            // holds two numbers.
            using (Host host = new Host("sheet|A|42|29.7", "symbol|1|1|SamplingLength=Ra 12,5", "symbol|1|1|SamplingLength=Rz 6.3", "symbol|1|1|SamplingLength=Ra 0.8", "symbol|1|1|SamplingLength=Ra 3,2", "symbol|1|1|SamplingLength=Ra 1,6 / 0,8"))
            {
                var symbols = host.Sheet.SurfaceTextureSymbols.Cast<SurfaceTextureSymbol>().ToList();
                // The comparer sorts by the first number only, ignoring the Ra or Rz prefix: 0.8,
                // 1.6, 3.2, 6.3, 12.5 under either culture.
                symbols.Sort(new SammelangabeEvents.SortOberflächenangaben());
                Assert.Equal(new[] { "Ra 0.8", "Ra 1,6 / 0,8", "Ra 3,2", "Rz 6.3", "Ra 12,5" }, host.SamplingLengths(symbols.ToArray()));
            }
        });
    }

    [Fact]
    public void TheNoteLeavesOutSingleLettersAndSymbolsEqualToTheGeneralOneAndMergesEqualSymbolsWhateverTheCaseOfTheSamplingLength()
    {
        // The second Ra 6,3 equals the general symbol, "x" and "Y" are single letters, "5" is a
        // single digit and must stay, and "Ra 3,2" and "RA 3,2" differ only in case.
        using (Host host = new Host("sheet|A|42|29.7", "symbol|1|20|SamplingLength=Ra 6,3", "symbol|3|5|SamplingLength=Ra 6,3", "symbol|5|5|SamplingLength=x", "symbol|9|5|SamplingLength=Y",
            "symbol|13|5|SamplingLength=5", "symbol|17|5|SamplingLength=xy", "symbol|21|5|SamplingLength=Ra 3,2", "symbol|25|5|SamplingLength=RA 3,2",
            "symbol|29|5|SamplingLength=Ra 3,2|ProductionMethod=gedreht"))
        {
            host.ChooseGeneralSymbol(host.Symbol("Ra 6,3"));
            // The expected set has one merged Ra 3,2, a separate Ra 3,2 gedreht because its
            // production method differs, and "5" and "xy"; ordering by text makes the comparison
            // independent of the note's order.
            Assert.Equal(new[] { "5", "Ra 3,2", "Ra 3,2 gedreht", "xy" },
                host.Copies().Select(c => (c.SamplingLength + " " + c.ProductionMethod).Trim()).OrderBy(t => t));
        }
    }

    [Fact]
    public void AnUnchangedSetOfSymbolsLeavesTheNoteAlone()
    {
        using (Host host = new Host(Drawing))
        {
            host.ChooseGeneralSymbol(host.Symbol("Ra 6,3"));
            SurfaceTextureSymbol[] copies = host.Copies();
            // Snapshots the bracket objects so a rebuild would show up as new instances.
            object[] brackets = host.Sheet.SketchedSymbols.Cast<object>().ToArray();
            // Another Ra 1,6 adds no new distinct symbol, so neither the copies nor the brackets
            // are replaced.
            host.Inventor.MainWindow.PlaceSymbol(30, 5, "SamplingLength=Ra 1,6");
            Assert.Equal(copies, host.Copies());
            Assert.Equal(brackets, host.Sheet.SketchedSymbols.Cast<object>());
        }
    }

    [Fact]
    public void ANewSymbolWithOnlyALayDirectionIsNotEmptyAndRebuildsTheNote()
    {
        using (Host host = new Host(Drawing))
        {
            host.ChooseGeneralSymbol(host.Symbol("Ra 6,3"));
            // A lay direction alone is enough to make the new symbol count and be copied.
            host.Inventor.MainWindow.PlaceSymbol(30, 5, "LayDirection=kCrossed");
            Assert.Contains(host.Copies(), c => c.LayDirection == LayDirectionTypeEnum.kCrossed);
        }
    }
}
