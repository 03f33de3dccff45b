/*
 * Backs a library publication detail page: the publication, its copies, details, MARC records and
 * catalog card, plus five tab templates. Both selection commands clear every item before marking
 * the chosen one, so they leave at most one template and one copy selected; tapping an already
 * selected template closes it. The homepage command opens the first URL-like text it finds in the
 * given string, or switches to the details template when nothing matches. The menu colours are
 * chosen by comparing the theme's menu text colour with the page background.
 */
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SyviRia.Dalberio.ViewModel
{
    public class PublicacaoBibliotecaViewModel : BaseViewModel, IPublicacaoBibliotecaViewModel
    {
        private string _menuBackGroundColor;
        private string _menuTextColorProp;

        public Model.AzureModel.Interface.IAppTheme Theme
        {
            get
            {
                return SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;
            }
        }

        /// <summary>
        /// Comparison ignores case through ToUpper: text "#ffffff" and page "#FFFFFF" count as
        /// equal, giving MenuBackGroundColor; otherwise the menu text colour is used. The result is
        /// cached on first read.
        /// </summary>
        public string MenuBackGroundColor
        {
            get
            {
                if (string.IsNullOrEmpty(_menuBackGroundColor))
                {
                    if (Theme.MenuTextColor.ToUpper() == Theme.PageBackgroundColor.ToUpper())
                    {
                        _menuBackGroundColor = Theme.MenuBackGroundColor;
                    }
                    else
                    {
                        _menuBackGroundColor = Theme.MenuTextColor;
                    }
                }

                return _menuBackGroundColor;
            }
        }

        /// <summary>
        /// The counterpart of MenuBackGroundColor: when the colours are equal it keeps the text
        /// colour, otherwise it takes the menu background, so the two properties swap together.
        /// </summary>
        public string MenuTextColorProp
        {
            get
            {
                if (string.IsNullOrEmpty(_menuTextColorProp))
                {
                    if (Theme.MenuTextColor.ToUpper() == Theme.PageBackgroundColor.ToUpper())
                    {
                        _menuTextColorProp = Theme.MenuTextColor;
                    }
                    else
                    {
                        _menuTextColorProp = Theme.MenuBackGroundColor;
                    }

                }

                return _menuTextColorProp;
            }
            set
            {
                _menuTextColorProp = value;
            }
        }

        private PublicacaoBiblioteca _publicacaoBiblioteca;
        public PublicacaoBiblioteca PublicacaoBiblioteca
        {
            get
            {
                return _publicacaoBiblioteca;
            }
            set
            {
                _publicacaoBiblioteca = value;
                RaisePropertyChanged(nameof(PublicacaoBiblioteca));
            }
        }

        private ObservableCollection<TemplatePublicacaoBiblioteca> _templatesPublicacao;
        public ObservableCollection<TemplatePublicacaoBiblioteca> TemplatesPublicacao
        {
            get => _templatesPublicacao;
            set
            {
                _templatesPublicacao = value;
                RaisePropertyChanged(nameof(TemplatesPublicacao));
            }
        }

        private ObservableCollection<ExemplarPublicacaoBiblioteca> _exemplares;
        public ObservableCollection<ExemplarPublicacaoBiblioteca> Exemplares
        {
            get => _exemplares;
            set
            {
                _exemplares = value;
                RaisePropertyChanged(nameof(Exemplares));
            }
        }

        private ObservableCollection<DetalhesPublicacaoBiblioteca> _detalhes;
        public ObservableCollection<DetalhesPublicacaoBiblioteca> Detalhes
        {
            get => _detalhes;
            set
            {
                _detalhes = value;
                RaisePropertyChanged(nameof(Detalhes));
            }
        }

        public ICommand SelecionarTemplateCommand { get; set; }

        public ICommand SelecionarExemplarCommand { get; set; }

        public System.Collections.Generic.List<MarcPublicacaoBiblioteca> Marc { get; set; }
        public string FichaCatalografica { get; set; }

        private string URL_REGEX
        {
            get
            {
                return @"((([A-Za-z]{3,9}:(?:\/\/)?)(?:[-;:&=\+\$,\w]+@)?[A-Za-z0-9.-]+|(?:www.|[-;:&=\+\$,\w]+@)[A-Za-z0-9.-]+)((?:\/[\+~%\/.\w-_]*)?\??(?:[-\+=&;%@.\w_]*)#?(?:[\w]*))?)";
            }
        }

        public System.Windows.Input.ICommand AcessarHomepageCommand
        {
            get
            {
                return new Command<string>((urlHomepage) =>
                {
                    MatchCollection matches = Regex.Matches(urlHomepage, URL_REGEX);

                    if (matches.Count > 0)
                    {
                        string url = matches[0].ToString();

                        if (Uri.IsWellFormedUriString(url, UriKind.Absolute))
                        {
                            Device.OpenUri(new Uri(url));
                        }
                    }
                    else
                    {
                        // Index 1 is the details template in the list built by the constructor.
                        AlterarTemplatePublicacao(TemplatesPublicacao[1]);
                    }
                });
            }
        }

        /// <summary>
        /// The template order matters, because the homepage command uses index 1; all templates
        /// start unselected.
        /// </summary>
        public PublicacaoBibliotecaViewModel()
        {
            SelecionarTemplateCommand = new Command(AlterarTemplatePublicacao);
            SelecionarExemplarCommand = new Command(SelecionarExemplar);

            TemplatesPublicacao = new ObservableCollection<TemplatePublicacaoBiblioteca>()
            {
                new TemplatePublicacaoBiblioteca() { NomeTemplate = "ExemplaresDataTemplate", Titulo = Translator["SEduExemplaresBiblioteca"], IsSelected = false},
                new TemplatePublicacaoBiblioteca() { NomeTemplate = "DetalhesPublicacaoDataTemplate", Titulo = Translator["SEduDetalhesPublicacaoBiblioteca"], IsSelected = false},
                new TemplatePublicacaoBiblioteca() { NomeTemplate = "ReferenciaDataTemplate", Titulo = Translator["SEduReferenciaBiblioteca"], IsSelected = false},
                new TemplatePublicacaoBiblioteca() { NomeTemplate = "FichaCatalogaficaDataTemplate", Titulo = Translator["SEduFichaCatalograficaBiblioteca"], IsSelected = false},
                new TemplatePublicacaoBiblioteca() { NomeTemplate = "MarcDataTemplate", Titulo = Translator["SEduMarcBiblioteca"], IsSelected = false},
            };
        }

        /// <summary>
        /// Only sets the title; the publication data is assigned from outside through the
        /// properties.
        /// </summary>
        public override async void BeforeBinding()
        {
            Title = Translator["SEduDetalhesPublicacaoBiblioteca"];
        }

        /// <summary>
        /// Requires Exemplares to be set and the parameter to be an ExemplarPublicacaoBiblioteca;
        /// it clears every copy and then marks the given one.
        /// </summary>
        private void SelecionarExemplar(object obj)
        {
            var exemplarSelecionado = obj as ExemplarPublicacaoBiblioteca;

            Exemplares.ForEach(a => a.IsSelected = false);

            exemplarSelecionado.IsSelected = true;
        }

        /// <summary>
        /// Acts as a toggle: tapping the open template closes it and leaves none selected; any
        /// other template replaces the current one.
        /// </summary>
        private void AlterarTemplatePublicacao(object obj)
        {
            var templatePublicacao = obj as TemplatePublicacaoBiblioteca;

            if (templatePublicacao.IsSelected)
            {
                templatePublicacao.IsSelected = false;
                return;
            }

            TemplatesPublicacao.ForEach(a => a.IsSelected = false);

            templatePublicacao.IsSelected = true;
        }
    }
}
