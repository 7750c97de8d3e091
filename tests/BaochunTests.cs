/*
 * A single test of the save button. A click on hhhh through Program.Click runs no frame, so the
 * save and back sprites can be seen disabled until Program.Settle runs. Each save adds a PNG the
 * size of the screen and appends its name to test.txt in DataPath.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class BaochunTests
{
    [Fact]
    public void SaveWritesAPngOfTheScreenWithoutTheButtonsAndListsEachName()
    {
        Start("an_start", "an_m1", "fun_shuiji", "paizhao");
        Program.Click("hhhh");
        Assert.False(Find("an_baochun").GetComponent<UISprite>().enabled);
        Assert.False(Find("an_fanhui1").GetComponent<UISprite>().enabled);
        Program.Settle();
        Assert.True(Find("an_baochun").GetComponent<UISprite>().enabled);
        Assert.True(Find("an_fanhui1").GetComponent<UISprite>().enabled);

        string[] names = File.ReadAllLines(Path.Combine(DataPath, "test.txt"));
        string name = Assert.Single(names);
        Assert.Matches(@"^image\d{8}\.png$", name);
        byte[] png = File.ReadAllBytes(Path.Combine(DataPath, name));
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
        // A PNG keeps its width and height big-endian at bytes 16 and 20, after the 8-byte
        // signature and the IHDR chunk's length and type: 960 reads 00 00 03 C0.
        Assert.Equal(Screen.width, (png[16] << 24) | (png[17] << 16) | (png[18] << 8) | png[19]);
        Assert.Equal(Screen.height, (png[20] << 24) | (png[21] << 16) | (png[22] << 8) | png[23]);

        Click("hhhh");
        string[] again = File.ReadAllLines(Path.Combine(DataPath, "test.txt"));
        Assert.Equal(2, again.Length);
        Assert.Equal(name, again[0]);
        Assert.True(File.Exists(Path.Combine(DataPath, again[1])));
    }
}
