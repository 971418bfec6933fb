// The list and edit pages of the screens: each view hands in the settings that its controller's action builds.
var crud = {
    // Sends JSON and gives the JSON answer; an error answer rejects with its message.
    send: function (method, url, data) {
        return fetch(url, {
            method: method, credentials: 'same-origin', headers: { 'Content-Type': 'application/json' },
            body: data === undefined ? undefined : JSON.stringify(data)
        }).then(function (r) {
            return r.json().catch(function () { return null; }).then(function (body) {
                if (!r.ok) throw new Error(body && (body.ExceptionMessage || body.Message) || r.statusText);
                return body;
            });
        });
    },

    show: function (text) {
        document.querySelector('#crud .message').textContent = text;
    },

    // s: getUrl, editUrl, editUrlBase, deleteUrl, masterKeyName, addBsTitle/editBsTitle (or gridColumns.add/edit),
    // deConfirmText, deSuccessMsg, deErrMsg; search: the names of the search fields.
    grid: function (s, search) {
        var root = document.getElementById('crud'), page = 1, rows = 10, titles = s.gridColumns || {};
        root.innerHTML = '<form class="search"></form><p><a class="add"></a></p>' +
            '<table class="grid"><thead></thead><tbody></tbody></table>' +
            '<p class="pager"><button class="prev">&lt;</button> <span></span> <button class="next">&gt;</button></p><p class="message"></p>';
        var form = root.querySelector('.search'), add = root.querySelector('.add');
        search.forEach(function (name) {
            form.insertAdjacentHTML('beforeend', '<label>' + name + ' <input name="' + name + '" /></label>');
        });
        form.insertAdjacentHTML('beforeend', '<button>Search</button>');
        add.href = s.editUrl;
        add.textContent = s.addBsTitle || titles.add;
        form.onsubmit = function (e) { e.preventDefault(); page = 1; load(); };
        root.querySelector('.prev').onclick = function () { if (page > 1) { page--; load(); } };
        root.querySelector('.next').onclick = function () { page++; load(); };

        function load() {
            var q = new URLSearchParams(new FormData(form));
            q.set('page', page);
            q.set('rows', rows);
            crud.send('GET', s.getUrl + '?' + q).then(function (res) {
                var pages = Math.max(1, Math.ceil(res.totalRecords / rows));
                if (page > pages) { page = pages; return load(); }
                var cols = res.data.length ? Object.keys(res.data[0]) : [];
                root.querySelector('thead').innerHTML = '<tr>' + cols.map(function (c) { return '<th>' + c + '</th>'; }).join('') + '<th></th></tr>';
                var body = root.querySelector('tbody');
                body.innerHTML = '';
                res.data.forEach(function (row) {
                    var tr = body.insertRow();
                    cols.forEach(function (c) { tr.insertCell().textContent = row[c] == null ? '' : row[c]; });
                    var cell = tr.insertCell(), key = row[s.masterKeyName];
                    cell.innerHTML = '<a class="edit"></a> <button class="delete">Delete</button>';
                    cell.firstChild.href = s.editUrlBase + encodeURIComponent(key);
                    cell.firstChild.textContent = s.editBsTitle || titles.edit;
                    cell.lastChild.onclick = function () { remove(key); };
                });
                root.querySelector('.pager span').textContent = 'Page ' + page + ' of ' + pages + ' (' + res.totalRecords + ')';
            }, function (err) { crud.show(err.message); });
        }

        function remove(key) {
            if (!confirm(s.deConfirmText)) return;
            var body = {};
            body[s.masterKeyName] = key;
            crud.send('DELETE', s.deleteUrl + encodeURIComponent(key), body).then(function (n) {
                crud.show(n ? s.deSuccessMsg : s.deErrMsg);
                load();
            }, function (err) { crud.show(s.deErrMsg + ' ' + err.message); });
        }

        load();
    },

    // s: data (the record, or null for a new one), postUrl, successMsg, editSuccessMsg, entity, ignoreFields.
    edit: function (s) {
        var root = document.getElementById('crud'), isNew = !s.data;
        var names = Object.keys(s.entity).filter(function (n) { return isNew || (s.ignoreFields || []).indexOf(n) < 0; });
        root.innerHTML = '<form class="edit">' + names.map(function (n) {
            return '<label>' + n + ' <input name="' + n + '" /></label>';
        }).join('') + '<button>Save</button></form><p class="message"></p>';
        var form = root.querySelector('form');
        names.forEach(function (n) {
            var value = (isNew ? s.entity : s.data)[n];
            form.elements[n].value = value == null ? '' : value;
        });
        form.onsubmit = function (e) {
            e.preventDefault();
            var body = {};
            names.forEach(function (n) { body[n] = form.elements[n].value; });
            crud.send(isNew ? 'POST' : 'PUT', s.postUrl, body).then(function () {
                crud.show(isNew ? s.successMsg : s.editSuccessMsg);
            }, function (err) { crud.show(err.message); });
        };
    }
};
