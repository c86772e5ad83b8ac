/*
 * Builds in code the visual tree of a collapsible toast: a one-line banner for the collapsed state
 * and a list with one row per item for the expanded state, stacked in this StackLayout.
 * InitializeComponent registers a local converter and two label styles, then calls the two
 * container builders. Those builders read colours, fonts, styles and converters through
 * GetStaticResource, which checks this view's resources before the application's. Both containers
 * take their visibility from the view's IsCollapsed property, the expanded one through
 * InverseBoolConverter. Colours default to the error resources, and data triggers switch them to
 * the warning resources when FirstItem.Type is ToastType.Warning.
 */
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    /// <summary>
    /// Implements a collapsible view that can be used to show toasts.
    /// </summary>
    public sealed partial class CollapsibleToastView : StackLayout
    {
        /// <summary>
        /// Holds this view itself; InitializeComponent sets it before building anything.
        /// </summary>
        private CollapsibleToastView ToastRootView;
        /// <summary>
        /// The collapsed banner, added as the first child; ExpandedToast is added after it, so the
        /// banner sits above the list.
        /// </summary>
        private Grid CollapsedToast;
        private StackLayout ExpandedToast;

        /// <summary>
        /// Order matters here. The ToastTitleLabel style must be in Resources before the
        /// ToastDetailLabel style is built, because its BasedOn is fetched by key through
        /// GetStaticResource. The converter must be registered before the containers are built,
        /// because their bindings look it up by key. Font family is a DynamicResource and follows
        /// later changes to LatoRegular. Text colour is read once from DarkTextColor when the style
        /// is built.
        /// </summary>
        private void InitializeComponent()
        {
            ToastRootView = this;

            BackgroundColor = Color.Transparent;

            Resources.Add(new ResourceDictionary
            {
                {"NotNullOrEmptyConverter", new IsNotNullOrEmptyConverter()}
            });

            var toastTitleLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter {Property = Label.FontFamilyProperty, Value = new DynamicResource("LatoRegular")},
                    new Setter {Property = Label.FontSizeProperty, Value = 14d},
                    new Setter {Property = Label.TextColorProperty, Value = GetStaticResource("DarkTextColor")}
                }
            };
            Resources.Add("ToastTitleLabel", toastTitleLabelStyle);

            Resources.Add("ToastDetailLabel", new Style(typeof(Label))
            {
                BasedOn = (Style)GetStaticResource("ToastTitleLabel"),
                Setters =
                {
                    new Setter {Property = Label.FontFamilyProperty, Value = new DynamicResource("LatoRegular")}
                }
            });

            CollapsedToast = CreateCollapsedToastContainer();
            Children.Add(CollapsedToast);

            ExpandedToast = CreateExpandedToastContainer();
            Children.Add(ExpandedToast);
        }

        /// <summary>
        /// Returns a value from this view's own Resources if the key is there, otherwise from the
        /// application's resources. For example, ToastTitleLabel resolves locally, while ErrorColor
        /// and InverseBoolConverter come from the application. The value is read once at build
        /// time, so unlike a DynamicResource it does not follow later changes to the resource.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // Reached only for keys not found locally, so the application must define them.
            // Callers cast the result directly, so each value must already be the expected Color,
            // string, Style or IValueConverter.
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Builds the collapsed banner as a 3×3 grid. The first and last rows are one unit high and
        /// carry full-width separator lines. The middle row holds the type icon, the title and the
        /// chevron.
        /// </summary>
        private Grid CreateCollapsedToastContainer()
        {
            // Columns are Auto, *, Auto: the icon and chevron take their natural width and the
            // title fills what is left.
            var container = new Grid
            {
                BackgroundColor = (Color)GetStaticResource("ErrorBackgroundColor"),
                ColumnSpacing = 4d,
                Triggers =
                {
                    new DataTrigger(typeof(Grid))
                    {
                        // The source is this view, not the binding context, so the colour follows
                        // the view's FirstItem. Any type other than Warning keeps the error
                        // background set above.
                        Binding = new Binding {Source = this, Path = "FirstItem.Type"},
                        Value = ToastType.Warning,
                        Setters =
                        {
                            new Setter
                            {
                                Property = VisualElement.BackgroundColorProperty,
                                Value = GetStaticResource("WarningBackgroundColor")
                            }
                        }
                    }
                },
                RowDefinitions =
                {
                    new RowDefinition {Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1")},
                    new RowDefinition {Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                    new RowDefinition {Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1")}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                    new ColumnDefinition {Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new ColumnDefinition {Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")}
                }
            };
            // The banner is visible only while IsCollapsed is true.
            container.SetBinding(VisualElement.IsVisibleProperty, new Binding {Source = this, Path = "IsCollapsed"});

            var topSeparator = new HorizontalSeparator
            {
                LineColor = (Color)GetStaticResource("ErrorColor"),
                Triggers =
                {
                    new DataTrigger(typeof(HorizontalSeparator))
                    {
                        Binding = new Binding {Source = this, Path = "FirstItem.Type"},
                        Value = ToastType.Warning,
                        Setters =
                        {
                            new Setter
                            {
                                Property = BaseSeparator.LineColorProperty,
                                Value = GetStaticResource("WarningColor")
                            }
                        }
                    }
                }
            };
            // Row 0 spanning all three columns gives a full-width top line above the content row.
            Grid.SetRow(topSeparator, 0);
            Grid.SetColumn(topSeparator, 0);
            Grid.SetColumnSpan(topSeparator, 3);
            container.Children.Add(topSeparator);

            // Defaults to the error glyph at size 22. The trigger replaces the whole
            // FontImageSource for warnings, not just its colour, so the warning icon is drawn at
            // size 20.
            var typeImage = new Image
            {
                Margin = new Thickness(16d, 8d, 16d, 8d),
                AutomationId = "ToastTypeImage",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Source = new FontImageSource
                {
                    FontFamily = (string)GetStaticResource("PantheonIcons"),
                    Glyph = "\uEA16",
                    Size = 22d,
                    Color = (Color)GetStaticResource("ErrorColor")
                },
                Triggers =
                {
                    new DataTrigger(typeof(Image))
                    {
                        Binding = new Binding {Source = this, Path = "FirstItem.Type"},
                        Value = ToastType.Warning,
                        Setters =
                        {
                            new Setter
                            {
                                Property = Image.SourceProperty,
                                Value = new FontImageSource
                                {
                                    FontFamily = (string)GetStaticResource("PantheonIcons"),
                                    Glyph = "\uE92E",
                                    Size = 20d,
                                    Color = (Color)GetStaticResource("WarningColor")
                                }
                            }
                        }
                    }
                }
            };
            Grid.SetRow(typeImage, 1);
            Grid.SetColumn(typeImage, 0);
            container.Children.Add(typeImage);

            var titleLabel = new Label
            {
                Padding = new Thickness(0d, 8d),
                AutomationId = "ToastTitleLabel",
                HorizontalOptions = LayoutOptions.Fill,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 1,
                Style = (Style)GetStaticResource("ToastTitleLabel"),
                VerticalOptions = LayoutOptions.Center
            };
            // The label is hidden while CollapsedTitle is null or empty. Its text comes from the
            // same property through the next binding.
            titleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding
            {
                Source = this,
                Path = "CollapsedTitle",
                Converter = (IValueConverter)GetStaticResource("NotNullOrEmptyConverter")
            });
            titleLabel.SetBinding(Label.TextProperty, new Binding
            {
                Source = this,
                Path = "CollapsedTitle"
            });
            Grid.SetRow(titleLabel, 1);
            Grid.SetColumn(titleLabel, 1);
            container.Children.Add(titleLabel);

            // Tapping the chevron runs the view's ExpandCommand. No other element of the banner
            // has a gesture.
            var expandGesture = new TapGestureRecognizer();
            expandGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding
            {
                Source = this,
                Path = "ExpandCommand"
            });

            // The chevron glyph is drawn turned 90 degrees. Its AutomationId is the same one each
            // expanded row's chevron uses.
            var closeImage = new Image
            {
                Source = new FontImageSource
                {
                    FontFamily = (string)GetStaticResource("PantheonIcons"),
                    Glyph = "\uE978",
                    Size = 16d,
                    Color = (Color)GetStaticResource("DarkTextColor")
                },
                GestureRecognizers =
                {
                    expandGesture
                },
                Margin = new Thickness(16d, 8d, 16d, 8d),
                AutomationId = "ToastCloseImage",
                HorizontalOptions = LayoutOptions.Center,
                Rotation = 90d,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(closeImage, 1);
            Grid.SetColumn(closeImage, 2);
            container.Children.Add(closeImage);

            var bottomSeparator = new HorizontalSeparator
            {
                LineColor = (Color)GetStaticResource("ErrorColor"),
                Triggers =
                {
                    new DataTrigger(typeof(HorizontalSeparator))
                    {
                        Binding = new Binding {Source = this, Path = "FirstItem.Type"},
                        Value = ToastType.Warning,
                        Setters =
                        {
                            new Setter
                            {
                                Property = BaseSeparator.LineColorProperty,
                                Value = GetStaticResource("WarningColor")
                            }
                        }
                    }
                }
            };
            // Row 2 spans all three columns for the bottom line. Like the top line, it switches to
            // the warning colour through the same FirstItem.Type trigger.
            Grid.SetRow(bottomSeparator, 2);
            Grid.SetColumn(bottomSeparator, 0);
            Grid.SetColumnSpan(bottomSeparator, 3);
            container.Children.Add(bottomSeparator);

            // The caller adds the finished grid to Children.
            return container;
        }

        /// <summary>
        /// Builds the expanded list. BindableLayout creates one templated row for each element of
        /// Items, with that element as the row's BindingContext.
        /// </summary>
        private StackLayout CreateExpandedToastContainer()
        {
            var container = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                Spacing = 0d
            };
            // The row source is the view's Items property, not the binding context.
            container.SetBinding(BindableLayout.ItemsSourceProperty, new Binding {Source = this, Path = "Items"});
            // Visibility is IsCollapsed inverted. InverseBoolConverter is not registered in
            // InitializeComponent, so it must come from the application resources.
            container.SetBinding(VisualElement.IsVisibleProperty, new Binding
            {
                Source = this,
                Path = "IsCollapsed",
                Converter = (IValueConverter)GetStaticResource("InverseBoolConverter")
            });

            // The template runs once per item. Every resource lookup inside it is repeated for
            // each row. Only the row's text is read from its item (its label shows while that text
            // is not empty); every other binding inside it uses this view as its source.
            BindableLayout.SetItemTemplate(container, new DataTemplate(() =>
            {
                // The row's top line is shifted 8 units right, the same as the row grid, so the
                // two stay aligned.
                var itemTopSeparator = new HorizontalSeparator
                {
                    TranslationX = 8d,
                    LineColor = (Color)GetStaticResource("ErrorColor"),
                    Triggers =
                    {
                        new DataTrigger(typeof(HorizontalSeparator))
                        {
                            Binding = new Binding
                            {
                                Source = this,
                                Path = "FirstItem.Type"
                            },
                            Value = ToastType.Warning,
                            Setters =
                            {
                                new Setter
                                {
                                    Property = BaseSeparator.LineColorProperty,
                                    Value = GetStaticResource("WarningColor")
                                }
                            }
                        }
                    }
                };

                var itemGrid = new Grid
                {
                    TranslationX = 8d,
                    ColumnSpacing = 4d,
                    BackgroundColor = (Color)GetStaticResource("ErrorBackgroundColor"),
                    Triggers =
                    {
                        new DataTrigger(typeof(Grid))
                        {
                            // Colours follow FirstItem, not the row's own item. Every row
                            // therefore shares the first item's error or warning colouring.
                            Binding = new Binding
                            {
                                Source = this,
                                Path = "FirstItem.Type"
                            },
                            Value = ToastType.Warning,
                            Setters =
                            {
                                new Setter
                                {
                                    Property = VisualElement.BackgroundColorProperty,
                                    Value = GetStaticResource("WarningBackgroundColor")
                                }
                            }
                        }
                    },
                    RowDefinitions =
                    {
                        new RowDefinition {Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1")},
                        new RowDefinition {Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                        new RowDefinition {Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1")}
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition {Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                        new ColumnDefinition {Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                        new ColumnDefinition {Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")}
                    }
                };

                // Unlike the banner icon, this one has no AutomationId and is size 20 in both
                // states.
                var itemTypeImage = new Image
                {
                    Source = new FontImageSource
                    {
                        FontFamily = (string)GetStaticResource("PantheonIcons"),
                        Glyph = "\uEA16",
                        Size = 20d,
                        Color = (Color)GetStaticResource("ErrorColor")
                    },
                    Triggers =
                    {
                        new DataTrigger(typeof(Image))
                        {
                            Binding = new Binding
                            {
                                Source = this,
                                Path = "FirstItem.Type"
                            },
                            Value = ToastType.Warning,
                            Setters =
                            {
                                new Setter
                                {
                                    Property = Image.SourceProperty,
                                    Value = new FontImageSource
                                    {
                                        FontFamily = (string)GetStaticResource("PantheonIcons"),
                                        Glyph = "\uE92E",
                                        Size = 20d,
                                        Color = (Color)GetStaticResource("WarningColor")
                                    }
                                }
                            }
                        }
                    },
                    Margin = new Thickness(16d, 8d, 16d, 8d),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                // The icon sits in the middle row, first column, as in the banner.
                Grid.SetRow(itemTypeImage, 1);
                Grid.SetColumn(itemTypeImage, 0);
                itemGrid.Children.Add(itemTypeImage);

                var itemTitleLabel = new Label
                {
                    Padding = new Thickness(0d, 8d),
                    HorizontalOptions = LayoutOptions.Fill,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 1,
                    Style = (Style)GetStaticResource("ToastTitleLabel"),
                    VerticalOptions = LayoutOptions.Center
                };
                // Visibility follows the label's own Text rather than an item property, so it
                // updates whenever the BindingContextChanged handler assigns Text.
                itemTitleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding
                {
                    Source = itemTitleLabel,
                    Path = "Text",
                    Converter = (IValueConverter)GetStaticResource("NotNullOrEmptyConverter")
                });
                // Each row shows its own item's Title, or its Message when Title is blank, as the
                // collapsed line does for a single item. ToastItem raises no change for either, so
                // they are read when the row gets its item.
                itemTitleLabel.BindingContextChanged += (sender, args) =>
                {
                    // A binding context that is not a ToastItem gives null, so Text becomes null
                    // and the label hides.
                    var rowItem = itemTitleLabel.BindingContext as ToastItem;
                    // Examples: Title "  " with Message "Disk full" shows "Disk full"; Title
                    // "Saved" shows "Saved" whatever Message is; both null gives null and a hidden
                    // label. rowItem.Title is read without a null check only when Title is
                    // non-blank, which needs rowItem to be non-null.
                    itemTitleLabel.Text = string.IsNullOrWhiteSpace(rowItem?.Title) ? rowItem?.Message : rowItem.Title;
                };
                // The title goes in the middle column, which takes the remaining width.
                Grid.SetRow(itemTitleLabel, 1);
                Grid.SetColumn(itemTitleLabel, 1);
                itemGrid.Children.Add(itemTitleLabel);

                // Each row gets its own recognizer, but all of them run the view's single
                // ExpandCommand with no parameter, so the command cannot tell which row was
                // tapped.
                var itemExpandGesture = new TapGestureRecognizer();
                itemExpandGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding
                {
                    Source = this,
                    Path = "ExpandCommand"
                });

                // Uses the same chevron glyph, size, rotation and margin as the banner.
                var itemCloseImage = new Image
                {
                    Source = new FontImageSource
                    {
                        FontFamily = (string)GetStaticResource("PantheonIcons"),
                        Glyph = "\uE978",
                        Size = 16d,
                        Color = (Color)GetStaticResource("DarkTextColor")
                    },
                    GestureRecognizers =
                    {
                        itemExpandGesture
                    },
                    Margin = new Thickness(16d, 8d, 16d, 8d),
                    AutomationId = "ToastCloseImage",
                    HorizontalOptions = LayoutOptions.Center,
                    Rotation = 90d,
                    VerticalOptions = LayoutOptions.Center
                };
                // The chevron goes in the last column of the middle row.
                Grid.SetRow(itemCloseImage, 1);
                Grid.SetColumn(itemCloseImage, 2);
                itemGrid.Children.Add(itemCloseImage);

                // The bottom line is a child of itemGrid, so it moves with the grid's 8-unit shift
                // rather than shifting by itself.
                var itemBottomSeparator = new HorizontalSeparator
                {
                    LineColor = (Color)GetStaticResource("ErrorColor"),
                    Triggers =
                    {
                        new DataTrigger(typeof(HorizontalSeparator))
                        {
                            Binding = new Binding
                            {
                                Source = this,
                                Path = "FirstItem.Type"
                            },
                            Value = ToastType.Warning,
                            Setters =
                            {
                                new Setter
                                {
                                    Property = BaseSeparator.LineColorProperty,
                                    Value = GetStaticResource("WarningColor")
                                }
                            }
                        }
                    }
                };
                // Row 2 spanning three columns gives the row's full-width bottom line.
                Grid.SetRow(itemBottomSeparator, 2);
                Grid.SetColumn(itemBottomSeparator, 0);
                Grid.SetColumnSpan(itemBottomSeparator, 3);
                itemGrid.Children.Add(itemBottomSeparator);

                // Each row is a small stack of its top line and its grid. This stack keeps the
                // default StackLayout spacing, unlike the outer container, whose Spacing is 0.
                return new StackLayout
                {
                    Children =
                    {
                        itemTopSeparator,
                        itemGrid
                    }
                };
            }));

            // The caller adds the list to Children after the banner.
            return container;
        }
    }
}
