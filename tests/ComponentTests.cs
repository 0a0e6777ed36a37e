/*
 * Checks three things about WinComponent. Initialization refuses a null Instance, and the
 * component stays initialized after its Instance is disposed. The version string matches the
 * packed version number. A context spec is then walked through multisampling changes and back to
 * its defaults.
 */
using Ixrivex.SelvaVan;
using Ixrivex.SelvaVan.Win;
using Xunit;

public class ComponentTests {
  [Fact]
  public void InitializesWithAnInstanceAndReadsTheVersion() {
    Assert.False(WinComponent.initialize(null));
    Assert.False(WinComponent.isInitialized());
    using (var instance = new Instance()) {
      Assert.True(WinComponent.initialize(instance));
    }
    Assert.True(WinComponent.isInitialized());
    uint version = WinComponent.version();
    using (Str text = WinComponent.versionString()) {
      // The major part sits in bits 16 and up, the minor in bits 8 to 15, and the patch in the low
      // 8 bits; for example 0x010203 gives "1.2.3".
      Assert.Equal($"{version >> 16}.{(version >> 8) & 0xff}.{version & 0xff}", text.ToString());
    }
  }

  [Fact]
  public void DescribesTheWantedContext() {
    using (var spec = new OpenGLContextSpecWin()) {
      byte defaultColorBits = spec.ColorBitsCount;
      Assert.False(spec.MultiSampling);
      Assert.Equal(0, spec.SamplesCount);
      Assert.False(spec.NeedsWGLExtensions);

      spec.setMultiSampling(true);
      Assert.True(spec.MultiSampling);
      Assert.True(spec.SamplesCount > 0);
      Assert.True(spec.NeedsWGLExtensions);

      // Turning multisampling off keeps the requested sample count but drops the need for WGL
      // extensions.
      spec.setMultiSampling(false, 2);
      Assert.False(spec.MultiSampling);
      Assert.Equal(2, spec.SamplesCount);
      Assert.False(spec.NeedsWGLExtensions);

      spec.ColorBitsCount = 24;
      Assert.Equal(24, spec.ColorBitsCount);
      spec.setMultiSampling(true, 8);
      spec.setDefault();
      Assert.Equal(defaultColorBits, spec.ColorBitsCount);
      Assert.False(spec.MultiSampling);
      Assert.Equal(0, spec.SamplesCount);
    }
  }
}
