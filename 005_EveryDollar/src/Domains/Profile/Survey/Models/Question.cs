/*
 * One survey question as loaded from and posted back to the survey service; Alias identifies it,
 * Options hold its choices, and Answers is filled in before posting.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.Profile.Survey.Models;

public class Question
{
    public string? Type { get; init; }
    public string? Alias { get; init; }
    public string? Title { get; set; }
    public string? Description { get; set; }
    public QuestionLabels? Labels { get; set; }
    public List<QuestionOption>? Options { get; set; }
    public QuestionConstraints? Constraints { get; set; }
    public List<AnswerResponse>? Answers { get; set; }
}
