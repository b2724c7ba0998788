/*
 * One answer to a survey question: an option id or free text.
 */
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.Profile.Survey.Models;

public class AnswerResponse
{
    public  string? AnswerValue { get; init; }
}
