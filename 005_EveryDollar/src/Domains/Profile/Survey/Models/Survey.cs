/*
 * A survey with its id, title, description, completion flag, the user's response id and its
 * questions, raising change notifications through ObservableObject whenever a property is set. Id,
 * UserResponseId and Questions can be assigned only at initialization, while Title, Description
 * and IsComplete may change later and notify bound views.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace EveryDollar.Domains.Profile.Survey.Models;

public class Survey : ObservableObject
{
    private readonly string id;
    private readonly string userResponseId;
    private readonly List<Question> questions;
    private string title;
    private string description;
    private bool isComplete;

    public string Id
    {
        get => id;
        init => SetProperty(ref id, value);
    }

    public string Title
    {
        get => title;
        set => SetProperty(ref title, value);
    }

    public string Description
    {
        get => description;
        set => SetProperty(ref description, value);
    }

    public bool IsComplete
    {
        get => isComplete;
        set => SetProperty(ref isComplete, value);
    }

    public string UserResponseId
    {
        get => userResponseId;
        init => SetProperty(ref userResponseId, value);
    }

    /// <summary>
    /// The list reference is fixed after init, but the Answers of its questions are replaced in
    /// place before the survey is posted.
    /// </summary>
    public List<Question> Questions
    {
        get => questions;
        init => SetProperty(ref questions, value);
    }
}
