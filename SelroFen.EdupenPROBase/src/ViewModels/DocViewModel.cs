/*
 * Holds a document's pages as PageViewModels. It can build them from an EdupenDoc and turn them
 * back into one. Every time the page collection changes, it relabels each page with its position.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using SelroFen.EdupenPRO.Models;

namespace SelroFen.EdupenPRO.ViewModels
{
    public class DocViewModel : ViewModelBase
    {
        private string _fileName;
        private ObservableCollection<PageViewModel> _pages;

        public DocViewModel()
        {
            // The name is the current time as text plus an extension, and the two constructors use
            // different extensions.
            this.DisplayName = DateTime.Now.ToString() + ".EP7Doc";
        }

        public DocViewModel(EdupenDoc model)
        {
            this.DisplayName = DateTime.Now.ToString() + ".EPDoc";

            // Each Add raises CollectionChanged, so the pages are renumbered after every page is
            // added.
            foreach(var page in model.Pages)
            {
                Pages.Add(new PageViewModel(page));
            }
        }

        public string FileName
         {
             get
             {
                 return _fileName;
             }
             set
             {
                 _fileName = value;
                 OnPropertyChanged("FileName");
             }
         }

        public ObservableCollection<PageViewModel> Pages
        {
            get
            {
                // The collection is created on first access, so the handler is attached exactly
                // once.
                if (_pages == null)
                {
                    _pages = new ObservableCollection<PageViewModel>();
                    _pages.CollectionChanged += new NotifyCollectionChangedEventHandler(Pages_CollectionChanged);
                }

                return _pages;
            }
        }

        void Pages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Labels read position/count; for example, three pages give 1/3, 2/3 and 3/3. Because
            // IndexOf finds the first match, an instance added twice gets the same label both
            // times.
            foreach(var p in Pages)
            {
                p.DisplayName = (Pages.IndexOf(p) + 1).ToString() + "/" + Pages.Count.ToString();
            }
        }

        public EdupenDoc GetModel()
        {

            // Builds a fresh EdupenDoc whose page list follows the current order of Pages.
            var Model = new EdupenDoc();

            Model.Pages = new List<EdupenPage>();

            foreach(var p in Pages)
            {
                Model.Pages.Add(p.GetModel());
            }

            return Model;
        }
    }
}
