/*
 * Shows the current flight plan's briefing HTML in a FlowDocument viewer as one plain-text
 * paragraph, followed by the briefing's images. The constructor shows a placeholder, and
 * activation subscribes to IAppManager.FlightPlan on the UI thread. The subscription ends when the
 * view is deactivated. For each non-null plan the view shows either a fixed message, when the plan
 * has no briefing, or the parsed briefing.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using Acars.Client.Windows.ViewModels.Controls;
using Acars.Managers.Interfaces;
using HtmlAgilityPack;
using ReactiveUI;
using ObservableMixins = ReactiveUI.ObservableMixins;

namespace Acars.Client.Windows.Views.Controls;

/// <summary>
/// Interaction logic for Briefing.xaml
/// </summary>
public partial class Briefing : IActivatableViewModel
{
    private readonly IAppManager _appManager;

    public ViewModelActivator Activator { get; } = new();

    public Briefing(BriefingViewModel viewModel, IAppManager appManager)
    {
        InitializeComponent();
        DataContext = viewModel;
        
        _appManager = appManager;

        this.WhenActivated(RegisterListeners);

        SetText("No flightplan loaded");
    }

    private void RegisterListeners(CompositeDisposable disposable)
    {
        // WhenAnyValue emits the current value when subscribed, so a plan that is already loaded
        // shows up as soon as the view activates. WhereNotNull means that clearing the plan to
        // null leaves the last briefing on screen.
        _appManager
            .WhenAnyValue(x => x.FlightPlan)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Do(flightplan =>
            {
                if (string.IsNullOrEmpty(flightplan.Briefing))
                {
                    SetText("Briefing is available only for Simbrief or VMSAcars Flightplans");
                    return;
                }

                ShowBriefing(flightplan.Briefing);
            }).Subscribe().DisposeWith(disposable);
    }

    private void SetText(string text)
    {
        BriefingViewer.Document.Blocks.Clear();
        BriefingViewer.Document.Blocks.Add(new Paragraph(new Run(text)));
    }

    /// <summary>
    /// Every early return below happens before the document is cleared. An unparsable or empty
    /// briefing therefore leaves the previous content displayed.
    /// </summary>
    private void ShowBriefing(string? html)
    {
        if (string.IsNullOrEmpty(html))
        {
            return;
        }
        
        var htmlDoc = new HtmlDocument();
        try
        {
            htmlDoc.LoadHtml(html);
        }
        catch (Exception)
        {
            return;
        }

        var imageSources = new List<string>();

        // REMOVE ALL IMAGES AND STORE THEM IN ANOTHER LIST
        // Get all image tags, they are still tucked into the doc
        var images = htmlDoc.DocumentNode.SelectNodes("//img");
        if (images != null)
        {
            // Loop through each image and remove it one by one
            foreach (var node in images)
            {
                // Get the source from the image and store it in that list so we can render them later
                var src = node.GetAttributeValue("src", "");
                if (!string.IsNullOrEmpty(src))
                {
                    imageSources.Add(src);
                }
                // Images are taken out of the markup so that only text reaches InnerText. Their
                // sources are added back as image blocks later.
                node.Remove();
            }
        }
        
        // REMOVE ALL LINKS
        var links = htmlDoc.DocumentNode.SelectNodes("//a");
        if (links != null)
        {
            // Loop through and remove all of the links
            foreach (var node in links)
            {
                // Remove drops each anchor together with its children, so the link text is missing
                // from the output as well.
                node.Remove();
            }
        }

        // Get the text as a string
        var pureText = htmlDoc.DocumentNode.InnerText;
        // A briefing made only of images gives empty text and returns here, so its images are
        // never shown.
        if (string.IsNullOrEmpty(pureText))
        {
            return;
        }
        
        // Each Replace acts on every occurrence in the text, including occurrences in the middle
        // of a line, not only standalone captions.
        pureText = pureText.Replace("= Route", "=");
        pureText = pureText.Replace("SigWx 1 of 1", "");
        pureText = pureText.Replace("SigWx 1 of 2", "");
        pureText = pureText.Replace("SigWx 2 of 2", "");
        pureText = pureText.Replace("UAD 1 of 3", "");
        pureText = pureText.Replace("UAD 2 of 3", "");
        pureText = pureText.Replace("UAD 3 of 3", "");
        pureText = pureText.Replace("Vertical profile", ""); 
        
        
        pureText = pureText.Trim();

        // Clear it (or we get recursive data gets added)
        BriefingViewer.Document.Blocks.Clear();

        // Add the doc back
        BriefingViewer.Document.Blocks.Add(new Paragraph(new Run(pureText)));

        if (imageSources.Count == 0)
        {
            return;
        }

        foreach (var imageSource in imageSources)
        {
            BitmapImage bitmapImage;
            try
            {
                // new Uri(string) throws on a relative src such as "images/a.png". Such entries,
                // and any other source that fails to load, are skipped without affecting the rest.
                bitmapImage = new BitmapImage(new Uri(imageSource));
            }
            catch (Exception)
            {
                continue;
            }

            // Only the width is fixed. Every image is displayed 600 units wide, whatever its
            // native size.
            var image = new System.Windows.Controls.Image
            {
                Source = bitmapImage,
                Width = 600,
            };

            var block = new Paragraph();
            block.Inlines.Add(image);
            
            BriefingViewer.Document.Blocks.Add(block);
        }
    }
}
