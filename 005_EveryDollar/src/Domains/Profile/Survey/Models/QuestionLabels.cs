/*
 * Optional text labels for the left, right and center positions of a question.
 */
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.Profile.Survey.Models;

public class QuestionLabels
{
    public string? Left { get; set; }
    public string? Right { get; set; }
    public string? Center { get; set; }
}
