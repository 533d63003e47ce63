/*
 * Tests the configuration's change notification and its XML round trip using one shared
 * XmlSerializer and in-memory strings, so no test touches the disk. Save writes an instance to a
 * string and Load reads one back. The tests fix which assignments raise PropertyChanged, the root
 * element's name and namespace, that combined flag values survive a round trip, and the value each
 * property takes when its element is missing.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

public class ConfigurationTests
{
    static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Configuration.Configuration));

    static Configuration.Configuration Load(string xml) =>
        (Configuration.Configuration)Serializer.Deserialize(new StringReader(xml));

    [Fact]
    public void RealChangeRaisesItsNameOnceAndEqualValueRaisesNothing()
    {
        // Round-tripping gives a loaded instance, like the one Program works with, before the
        // handler is attached.
        var configuration = Load(Save(new Configuration.Configuration()));
        var names = new List<string>();
        configuration.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
        configuration.PasteKeystrokeDelay = 40;
        configuration.PasteKeystrokeDelay = 40;
        configuration.PasteModifierKeys = Keys.Shift | Keys.Control;
        // The repeated 40 and the Shift|Control assignment are expected to raise nothing;
        // Shift|Control matches the default asserted in MissingElementsKeepTheDeclaredDefaults.
        Assert.Equal(new[] { "PasteKeystrokeDelay" }, names);
    }

    [Fact]
    public void SaveAndLoadKeepCombinedFlagsUnderDeclaredRoot()
    {
        var saved = new Configuration.Configuration { LaunchOnBoot = true, PasteKeysEnabled = false,
            PasteModifierKeys = Keys.Control | Keys.Alt, PasteMouseButtons = MouseButtons.Left | MouseButtons.Right };
        var xml = Save(saved);
        Assert.Equal(XName.Get("Configuration", "urn:typetheboard-configuration-schema"), XDocument.Parse(xml).Root.Name);
        var loaded = Load(xml);
        Assert.True(loaded.LaunchOnBoot);
        Assert.False(loaded.PasteKeysEnabled);
        Assert.Equal(Keys.Control | Keys.Alt, loaded.PasteModifierKeys);
        Assert.Equal(MouseButtons.Left | MouseButtons.Right, loaded.PasteMouseButtons);
    }

    [Fact]
    public void MissingElementsKeepTheDeclaredDefaults()
    {
        // Only PasteKeys is present, so every other property must keep its declared default, e.g.
        // PasteKeystrokeDelay 25 and CancelKeys Escape.
        var loaded = Load("<Configuration xmlns=\"urn:typetheboard-configuration-schema\"><PasteKeys>V</PasteKeys></Configuration>");
        Assert.Equal(Keys.V, loaded.PasteKeys);
        Assert.False(loaded.LaunchOnBoot);
        Assert.False(loaded.PasteMouseEnabled);
        Assert.True(loaded.PasteKeysEnabled);
        Assert.Equal(25, loaded.PasteKeystrokeDelay);
        Assert.Equal(MouseButtons.None, loaded.PasteMouseButtons);
        Assert.Equal(Keys.Escape, loaded.CancelKeys);
        Assert.Equal(Keys.Shift | Keys.Control, loaded.PasteModifierKeys);
        Assert.Equal(Keys.None, loaded.CancelModifierKeys);
    }

    static string Save(Configuration.Configuration configuration)
    {
        var writer = new StringWriter();
        Serializer.Serialize(writer, configuration);
        return writer.ToString();
    }
}
