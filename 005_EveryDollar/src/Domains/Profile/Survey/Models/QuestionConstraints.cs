/*
 * Optional bounds and step for a question's value, all kept as strings.
 */
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.Profile.Survey.Models;

public class QuestionConstraints
{
    public string? Min { get; set; }
    public string? Max { get; set; }
    public string? Increment { get; set; }
}
