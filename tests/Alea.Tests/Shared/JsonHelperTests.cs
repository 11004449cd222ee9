/*
 * Checks the shared JSON helpers. The polymorphic converter writes a derived object with a type
 * discriminator and an Object wrapper, then reads it back as the right type; Cast copies matching
 * properties between unrelated types.
 */
using System.Collections.Generic;
using Alea.Shared.Json;
using Alea.Shared.Model;
using Xunit;

namespace Alea.Tests.Shared;

public class JsonHelperTests
{
    /// <summary>
    /// These attributes name the derived types the converter may write and read for Shape.
    /// </summary>
    [JsonIncludeType(typeof(Circle))]
    [JsonIncludeType(typeof(Square))]
    public abstract class Shape
    {
        public string Label { get; set; } = string.Empty;
    }

    public class Circle : Shape
    {
        public double Radius { get; set; }
    }

    public class Square : Shape
    {
        public double Side { get; set; }
    }

    /// <summary>
    /// Uses Run's property names but holds State as a string, so it receives the enum as text.
    /// </summary>
    public class RunCopy
    {
        public string Name { get; set; } = string.Empty;
        public string State { get; set; } = string.Empty;
    }

    [Fact]
    public void PolymorphicConverter_RoundTripsTheDerivedTypesOfAnAbstractClass()
    {
        var shapes = new List<Shape> { new Circle { Label = "c", Radius = 2 }, new Square { Label = "s", Side = 3 } };

        var json = shapes.ToString<List<Shape>>();
        var back = json.FromString<List<Shape>>();

        Assert.Contains("\"Object\"", json);
        Assert.Equal(2, ((Circle)back![0]).Radius);
        Assert.Equal("s", Assert.IsType<Square>(back[1]).Label);
        Assert.Equal(3, ((Square)back[1]).Side);
    }

    [Fact]
    public void PolymorphicConverter_RejectsAnUnknownDiscriminator()
    {
        Assert.ThrowsAny<System.Text.Json.JsonException>(() => "{\"Type\":\"Nope\",\"Object\":{}}".FromString<Shape>());
        // A JSON object with no Type is refused as well.
        Assert.ThrowsAny<System.Text.Json.JsonException>(() => "{\"Object\":{}}".FromString<Shape>());
    }

    [Fact]
    public void Cast_CopiesPropertiesByNameWithEnumsAsStrings()
    {
        var run = new Run { Name = "Mathe", State = RunState.Released };

        var copy = JsonHelper.Cast<Run, RunCopy>(run);

        Assert.Equal("Mathe", copy.Name);
        Assert.Equal("Released", copy.State);
    }
}
