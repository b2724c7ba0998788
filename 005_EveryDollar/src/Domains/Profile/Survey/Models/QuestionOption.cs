/*
 * One selectable choice of a question; its Id becomes the posted answer.
 */
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.Profile.Survey.Models;

public class QuestionOption
{
    public string? Id { get; init; }
    public string? Label { get; init; }
}
